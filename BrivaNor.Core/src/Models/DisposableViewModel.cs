using RepeatsApp.LocalBusinessLogic;

namespace RepeatsApp.Models
{
    /// <summary>
    /// A page's view model; the page disposes it when MyNav drops the page, so it can unhook its
    /// event handlers.
    /// </summary>
    public abstract class DisposableViewModel : ViewModelBase, IDisposableViewModel
    {
        public virtual void Dispose()
        {
        }
    }
}
