namespace RepeatsApp.Models
{
    /// <summary>
    /// A disposable layout of page
    /// </summary>
    internal interface IDisposablePage
    {
        /// <summary>
        /// Dispose is declared here rather than inherited from System.IDisposable, so a page must
        /// be cast to this interface to be disposed.
        /// </summary>
        void Dispose();
    }

    /// <summary>
    /// A disposable layout of view model
    /// </summary>
    internal interface IDisposableViewModel
    {
        void Dispose();
    }
}
