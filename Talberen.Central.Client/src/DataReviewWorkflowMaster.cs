using System.ServiceModel;

namespace Talberen.Central.Client
{
	/// <summary>
	/// DataReviewWorkflowMaster Interface
	/// </summary>
	public interface DataReviewWorkflowMaster
	{
		/// <summary>
		/// Auto-generated property
		/// </summary>
		int DataReviewWorkflowMasterId { get; set; }

		/// <summary>
		/// Auto-generated property
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Auto-generated property
		/// </summary>
		string Description { get; set; }

	}
}
