/*
 * View contract that the presenter drives. Button and password events go to the presenter, which
 * reads and sets the two folder paths and the password. The presenter asks IsInputValid before
 * decrypting anything. PropertyChanged is declared, but the presenter does not subscribe to it.
 */
namespace ArchivDecryptNet.Interface
{
    using System;
    using System.ComponentModel;

    public interface IMainArchivDecryptView
    {
        event EventHandler OkClicked;

        event EventHandler BtnHelpClicked;

        event EventHandler BtnInfoClicked;

        event EventHandler ChoosePathSourceClicked;

        event EventHandler ChoosePathDestinationClicked;

        event EventHandler DecryptPasswordChanged;

        event PropertyChangedEventHandler PropertyChanged;

        string PathSource { get; set; }

        string PathDestination { get; set; }

        string DecryptPassword { get; set; }

        bool IsInputValid();
    }
}
