/*
 * Builds one shared Castle Windsor container when the type is first used, installing components
 * from an XML configuration read as an assembly resource. Callers reach it through the static
 * Container property, which looks components up by string id, or through the IContainerAccessor
 * interface, which returns the same container. The Key struct holds only string constants.
 */
namespace Talberen.Client.Central {
    using Castle.Windsor;
    using Castle.Windsor.Installer;
    using Castle.Core.Resource;
    using System.Reflection;
    using System.IO;
    using System;

    public class IOCContainer : IContainerAccessor, IDisposable {
        private struct GlobalStruct {
            public const string CastleConfigurationxml = "DependencyInjections/CastleConfiguration.xml";
        }
        
        /// <summary>
        /// Runs once, during type initialization, so an error while loading the configuration
        /// surfaces as a TypeInitializationException on first access.
        /// </summary>
        private static IWindsorContainer container = GetContainer();

        public static KeyedContainer Container {
            // Each read makes a new lightweight wrapper, but every wrapper shares the one static
            // container.
            get { return new KeyedContainer(IOCContainer.container); }
        }

        /// <summary>
        /// Looks components up by their configuration id, as <c>Container["X"]</c>.
        /// </summary>
        public sealed class KeyedContainer {
            private readonly IWindsorContainer inner;
            internal KeyedContainer(IWindsorContainer container) { inner = container; }
            /// <summary>
            /// Resolves the component registered under that name as object, so callers must cast
            /// the result themselves.
            /// </summary>
            public object this[string key] { get { return inner.Resolve<object>(key); } }
        }

        IWindsorContainer IContainerAccessor.Container {
            get { return IOCContainer.container; }
        }

        private bool disposed = false;
        private static IWindsorContainer GetContainer() {
            var configPath = Assembly.GetExecutingAssembly().FullName;
            configPath = Path.Combine(configPath, GlobalStruct.CastleConfigurationxml);
            IWindsorContainer container = new WindsorContainer();

            container = new WindsorContainer().Install(Configuration.FromXml(
                new AssemblyResource("assembly://" + configPath)));
            return container;
        }
        /// <summary>
        /// The disposed flag makes any call after the first do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if(!disposed) {
                if(disposing) {
                }
                disposed = true;
            }
        }

        public void Dispose() {
            Dispose(true);
            // Keeps the finalizer from running Dispose(false) after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        ~IOCContainer() {
            Dispose(false);
        }
    }

    /// <summary>
    /// to maintain all constant key used in central
    /// </summary>
    public struct Key {
        public const string CentralContext = "CentralContext";
        public const string LoginInfo = "LoginInfo";
        public const string FormsAuthentication = "FormsAuthentication";
        public const string ClaimsAuthentication = "ClaimsAuthentication";
        public const string WindowsAuthentication = "WindowsAuthentication";
        public const string WindowsHostAuthentication = "WindowsAuthenticationHosted";
        public const string Default = "Default";
        public const string Item = "Item";
        public const string File = "File";
        public const string ScriptPublish = "ScriptPublish";
        public const string TokenAuthentication = "TokenAuthentication";

    }
}
