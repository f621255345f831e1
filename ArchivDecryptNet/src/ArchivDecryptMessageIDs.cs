/*
 * German texts and titles for the presenter's message boxes.
 */
namespace ArchivDecryptNet
{
    internal static class ArchivDecryptMessageIDs
    {
        /// <summary>
        /// Also serves as a status value: the presenter compares its result text with this constant
        /// to decide whether to close the form.
        /// </summary>
        public const string DecryptResultSuccessMsg = "Die Daten wurden erfolgreich entschlüsselt.";
        public const string DecryptResultCancelMsg = "Der Entschlüsselungs-Vorgang wurde abgebrochen.";
        public const string CancellationMsg = "Möchten Sie den Entschlüsselungs-Vorgang wirklich abbrechen?";
        public const string DecryptErrorTitle = "Entschlüsselungsvorgang";
        public const string DecryptErrorMsg = "Es ist eine Exception aufgetreten.";
        public const string DecryptResultTitleMsg = "Ergebnis";

        public const string PasswordInvalidMessage = "Das Passwort muss mindestens 10 Zeichen lang sein.";

        public const string PasswordInvalidTitle = "Ungültiges Passwort";
        /// <summary>
        /// Message of the InvalidCredentialException that DecryptFile throws for any decryption
        /// failure.
        /// </summary>
        public const string PasswordExceptionMessage = "Die Dateien konnten nicht entschlüsselt werden. Prüfen Sie, ob das eingegebene Passwort korrekt ist.";
    }
}
