// Stand-in for a phone platform's services, so that Xamarin.Forms runs in a console program.
// It renders nothing; members that no job reaches throw NotSupportedException.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    public class HostPlatform : IPlatformServices, ISystemResourcesProvider
    {
        public static void Init()
        {
            var platform = new HostPlatform();
            Device.PlatformServices = platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
        }

        public bool IsInvokeRequired => false;
        public string RuntimePlatform => throw new NotSupportedException();
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        /// <summary>
        /// Runs the action at once on the calling thread, unlike the phone platforms, which queue
        /// it for the main thread.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Returns an empty dictionary, unlike the phone platforms, which fill it with the device
        /// styles.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }
}
