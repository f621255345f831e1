/*
 * Presenter contract: it exposes its view, and LoadView wires the view's events and runs the form.
 */
namespace ArchivDecryptNet.Interface
{
    public interface IMainArchivDecryptPresenter
    {
        IMainArchivDecryptView View { get; }

        void LoadView();
    }
}
