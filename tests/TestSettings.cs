// The stand-in servers listen on fixed ports and the store is named by a process-wide setting,
// so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
