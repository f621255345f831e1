/*
 * The parameters and results of the dialogs that the Facade shows: export (productivities in; file, name,
 * description and password out), import (kind of productivities in; file, data path, database version,
 * content type, productivities and password out), data path (productivities and move or copy in; the chosen
 * path out) and messages (message id and its title parameters in; the pressed button out).
 */
using System;
using Torderel.Framework.PresentationModel;

namespace Torderel.Pws.Lug.Bazi
{
    [CLSCompliant(false)]
    public class ShowExportDialogParameters
    {
        public IProductivityCollectionForNativeUsage Productivities { get; } = new ProductivityCollection();
    }

    public class ShowExportDialogResult
    {
        public string BackupFile { get; set; }

        public string BackupPath { get; set; }

        public string BackupName { get; set; }

        public string BackupDescription { get; set; }

        public PasswordContainer Password { get; } = new PasswordContainer();
    }

    public class ShowImportDialogParameters
    {
        public ProductivityType ProductivityType { get; set; }
    }

    [CLSCompliant(false)]
    public class ShowImportDialogResult
    {
        public string Source { get; set; }

        public string Datapath { get; set; }

        public string DatabaseVersion { get; set; }

        /// <summary>"CSV" for a shuttle file, "ASC" for a legacy (DMT) backup.</summary>
        public string PackageContentType { get; set; }

        public IProductivityCollectionForNativeUsage Productivities { get; } = new ProductivityCollection();

        public PasswordContainer Password { get; } = new PasswordContainer();
    }

    [CLSCompliant(false)]
    public class DatapathDialogParameters
    {
        public IProductivityCollectionForNativeUsage Productivities { get; } = new ProductivityCollection();

        public DatapathDialogAction DialogAction { get; set; }
    }

    public class DatapathDialogResult
    {
        /// <summary>The chosen data path; null when the dialog was cancelled.</summary>
        public string SelectedDatapath { get; set; }
    }

    public class ShowMessageParameters
    {
        public ShowMessageParameters(string messageId)
        {
            this.MessageId = messageId;
        }

        public string MessageId { get; }

        public object[] TitleParameters { get; private set; } = new object[0];

        public ShowMessageParameters SetTitleParameters(object[] parameters)
        {
            this.TitleParameters = parameters ?? new object[0];
            return this;
        }
    }

    public class ShowMessageResult
    {
        public MessageBoxResult ResultingAnswers { get; set; }
    }
}
