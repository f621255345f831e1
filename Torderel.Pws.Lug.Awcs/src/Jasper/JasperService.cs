/*
 * Turns report settings and JSON data into a PDF through a report service loaded as a plug-in,
 * then saves the PDF or opens it from the temp folder. StartJasperInvocation checks the inputs,
 * builds the file name, resolves the target path and shows a tray notice. CreateSingleReport then
 * configures a creation context and hands the result to StartOutputModeHandling. The batch path
 * submits data contexts asynchronously and records each request and each callback result by
 * request guid and running number. It waits on a countdown until every callback has finished, then
 * compares the two lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Torderel.JasperReports.DFLService.AppInterface.Exception;
using Torderel.JasperReports.DFLService.AppInterface.Interfaces;
using Torderel.JasperReports.DFLService.AppInterface.Types;
using Torderel.Pws.Lug.Awcs.Basic;
using Torderel.Pws.Lug.Awcs.ClassMapping;
using log4net;
using System.Threading;
using System.Globalization;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

#pragma warning disable CS1591

namespace Torderel.Pws.Lug.Awcs.Jasper
{
    public class JasperService
    {
        /// <summary>
        /// Keyed by this class's full type name in the constructor; it supplies the logger, plug-in
        /// loading and service lookup used throughout.
        /// </summary>
        private readonly AwcsProperties _props;
        private const string _jasperClient = "Torderel.JasperReports.DFLService.Client";
        /// <summary>
        /// The enum's default value is passed to the service when asking for a creation
        /// implementation; nothing here assigns another value.
        /// </summary>
        private static ReportCreationType _reportCreationType = default(ReportCreationType);
        /// <summary>
        /// Static, so shared by all instances: one entry per submitted batch data context, stored
        /// as request guid plus running number; CheckAllReportsCreated compares it with
        /// _myReportResults.
        /// </summary>
        private static readonly List<Tuple<string, long>> _myDataRequests = new List<Tuple<string, long>>();
        /// <summary>
        /// Also static; filled from thread-pool callbacks with the guid and running number of every
        /// result received, whether it succeeded or not.
        /// </summary>
        private static readonly List<Tuple<string, long>> _myReportResults = new List<Tuple<string, long>>();
        private static ReportCreationContextType _reportCreationContextType = default(ReportCreationContextType);
        private static string _notifyText = "Die Auswertung wird im Hintergrund aufbereitet";
        private static string _notifyTitle = "Auswertungsaufbereitung";
        private static string _relativeIconPath = @"RRC\Ico\";
        private static string _iconName = "PI_Lohn-und-Gehalt.ico";
        private static string _fileExtension = ".pdf";

        public JasperService()
        {
            _props = new AwcsProperties(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        }

        /// <summary>
        /// Number of data contexts GatherReportCreationData yields; the batch path sets it before
        /// enumeration starts.
        /// </summary>
        private int TotalNumberOfReportsToCreate;
        /// <summary>
        /// Working copy of the caller's message text; methods append to it and
        /// StartJasperInvocation writes it back through its ref parameter.
        /// </summary>
        private string _errorMessages = string.Empty;
        /// <summary>
        /// Starts at 1 for the waiting batch thread. Each callback adds one before it is queued and
        /// signals once when done, so the count reaches zero only after the thread's own Signal and
        /// every callback have finished.
        /// </summary>
        private readonly CountdownEvent _pendingCallbacksEvent = new CountdownEvent(1);
        /// <summary>
        /// Lets a batch callback find the output settings for its result by request guid.
        /// </summary>
        private List<JasperMetaInfo> _jasperMetaInfos = new List<JasperMetaInfo>();
        /// <summary>
        /// Returns the PDF stream, or null when the settings are invalid, the plug-in fails to
        /// load, the save dialog is cancelled, no service is found or the report service raises a
        /// JasperReportException; any other exception is logged and rethrown.
        /// </summary>
        public Stream StartJasperInvocation(JasperReportSettings reportSettings, ref string errorMessages, JasperMetaInfo jasperMetaInfo)
        {
            _errorMessages = errorMessages;
            var errorMsg = "Berichteigenschaften sind nicht gesetzt.";
            // A null reportSettings makes the expression null, which is not true, so the default
            // text "Berichteigenschaften sind nicht gesetzt." is reported; otherwise IsValid can
            // replace it with the failing properties.
            if (reportSettings?.IsValid(ref errorMsg) != true)
            {
                _errorMessages += Environment.NewLine +
                                  "Die Berichteigenschaften sind nicht gültig, Eigenschaft(en):" +
                                  Environment.NewLine + errorMsg;
                return null;
            }

            // Missing metadata is not fatal: a fresh JasperMetaInfo is used and only a warning is
            // appended.
            if (jasperMetaInfo == null)
            {
                _errorMessages += Environment.NewLine + "Die Metadaten sind nicht gültig. Es werden Standardwerte verwendet.";
                jasperMetaInfo = new JasperMetaInfo();
            }

            Stream jasperStream = null;
            if (!_props.LoadDflPlugIn(_jasperClient))
            {
                _errorMessages += Environment.NewLine + "Das Plugin wurde nicht erfolgreich geladen.";
                return null;
            }

            SaveFileDialog auswertungsPfad = null;
            try
            {
                // Must run before the mode check, because it sets FileName, which the dialog
                // proposes and which is combined with ExportPath below.
                CreateFileName(jasperMetaInfo);

                if (jasperMetaInfo.Ausfuehrungsmodus == (int) OutputMode.SaveToFile)
                {
                    // With no export path the user picks the target; the dialog's FileName is a
                    // full path, which StartOutputModeHandling later splits into directory and
                    // name.
                    if (string.IsNullOrEmpty(jasperMetaInfo.ExportPath))
                    {
                        auswertungsPfad = new SaveFileDialog
                        {
                            Filter = $"pdf Dateien (*{_fileExtension})|*{_fileExtension}",
                            RestoreDirectory = true,
                            FileName = jasperMetaInfo.FileName
                        };
                        if (auswertungsPfad.ShowDialog() == DialogResult.OK)
                        {
                            jasperMetaInfo.FileName = auswertungsPfad.FileName;
                        }
                        else
                        {
                            // Cancelling ends the call with null before any notice is shown or
                            // report requested; the finally still disposes the dialog and copies
                            // the messages back.
                            return null;
                        }
                    }
                    else
                    {
                        jasperMetaInfo.FileName = Path.Combine(jasperMetaInfo.ExportPath, jasperMetaInfo.FileName);
                    }
                }

                // Shown before the blocking report call so the user sees that work is under way.
                ShowBalloonTip();
                jasperStream = InvokeJasperServiceInternal(reportSettings, jasperMetaInfo);
            }
            catch (JasperReportException jre)
            {
                _errorMessages += Environment.NewLine + "FEHLER beim Erstellen der Auswertung aufgetreten:" +
                                  Environment.NewLine + jre.Message;
                _props.Log.Error("### FEHLER beim Erstellen der Auswertung aufgetreten: ###", jre);
            }
            catch (Exception e)
            {
                _errorMessages += Environment.NewLine +
                                  "FEHLER bei der Vor- oder Nachbereitung der Auswertungserstellung aufgetreten:" +
                                  Environment.NewLine + e.Message;
                _props.Log.Error("### FEHLER bei der Vor- oder Nachbereitung der Auswertungserstellung aufgetreten: ###", e);
                // Rethrown after recording, unlike the JasperReportException case, so an
                // AwcsException for missing JSON data reaches the caller.
                throw;
            }
            finally
            {
                auswertungsPfad?.Dispose();
                // Runs on every exit from the try, including the rethrow, so the caller's ref
                // string receives the messages gathered there.
                errorMessages = _errorMessages;
            }

            return jasperStream;
        }
        /// <summary>
        /// Builds
        /// "&lt;ReportName&gt;_&lt;BeraterNR&gt;_&lt;MandantenNR&gt;_&lt;month&gt;_&lt;Jahr&gt;_&lt;UTC
        /// timestamp&gt;.pdf" and stores it in FileName.
        /// </summary>
        private void CreateFileName(JasperMetaInfo jasperMetaInfo)
        {
            // Zuordnungsdatum is read as two month digits at positions 0–1 and four year digits at
            // 3–6; a value starting "03" gives the German month name "März". Shorter strings make
            // Substring throw, which StartJasperInvocation's general catch logs and rethrows.
            var month = new DateTime(Convert.ToInt16(jasperMetaInfo.Zuordnungsdatum.Substring(3, 4), CultureInfo.InvariantCulture),
                    Convert.ToInt16(jasperMetaInfo.Zuordnungsdatum.Substring(0, 2), CultureInfo.InvariantCulture), 1)
                .ToString("MMMM", CultureInfo.CreateSpecificCulture("de"));

            jasperMetaInfo.FileName = FormattableString.Invariant(
                $"{jasperMetaInfo.ReportName}_{jasperMetaInfo.BeraterNR}_{jasperMetaInfo.MandantenNR}_{month}_{jasperMetaInfo.Jahr}_{DateTime.UtcNow.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture)}");

            var fileCounter = 0;
            var baseFileName = jasperMetaInfo.FileName;
            //Wenn ein Exportpfad angegeben ist und die Datei dort schon existiert, nach neuen Dateinamen suchen.
            if (!string.IsNullOrEmpty(jasperMetaInfo.ExportPath))
            {
                // The collision check applies only when there is an export path: if "base.pdf"
                // exists, "base(1).pdf", then "base(2).pdf" and so on are tried until one is free,
                // always numbered from the unsuffixed base.
                while (File.Exists(Path.Combine(jasperMetaInfo.ExportPath, $"{jasperMetaInfo.FileName}{_fileExtension}")))
                {
                    fileCounter = fileCounter + 1;
                    jasperMetaInfo.FileName = $"{baseFileName}({fileCounter})";
                }
            }

            // The extension is appended once at the end, so FileName ends in ".pdf" whichever
            // branch was taken.
            jasperMetaInfo.FileName = jasperMetaInfo.FileName + _fileExtension;
        }
        private void ShowBalloonTip()
        {
            try
            {
                // Each call creates its own tray icon, which disposes itself when the balloon is
                // closed or clicked.
                NotifyIcon notifyIcon = new NotifyIcon();
                // The icon file is looked up under RRC\Ico next to the executing assembly; a
                // missing file makes the Icon constructor throw, which the catch turns into a
                // message.
                string iconResource = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), _relativeIconPath, _iconName);
                notifyIcon.Icon = new Icon(iconResource);
                notifyIcon.BalloonTipClosed += (sender, args) => notifyIcon.Dispose();
                notifyIcon.BalloonTipClicked += (sender, args) => notifyIcon.Dispose();
                notifyIcon.Visible = true;
                notifyIcon.Text = _notifyText;
                notifyIcon.BalloonTipText = _notifyText;
                notifyIcon.BalloonTipTitle = _notifyTitle;
                // The timeout is in milliseconds; the notice does not block report creation.
                notifyIcon.ShowBalloonTip(10000);
            }
            catch (Exception ex)
            {
                // A failed notice only adds a message, and report creation continues.
                _errorMessages += FormattableString.Invariant(
                    $"{Environment.NewLine}Es ist ein Fehler beim Erstellen der Systembenachrichtigung aufgetreten:{Environment.NewLine}{ex.Message}");
            }
        }

        private Stream InvokeJasperServiceInternal(JasperReportSettings reportSettings, JasperMetaInfo jasperMetaInfo)
        {
            // Service lookup goes through _props after StartJasperInvocation has loaded the
            // plug-in; a null service is reported and yields null.
            var jasperService = _props.GetService<IJasperService>();
            if (jasperService == null)
            {
                _errorMessages += Environment.NewLine + "Das Auswertungs-Interface ist nicht vorhanden.";
                return null;
            }

            Stream result = CreateSingleReport(jasperService, reportSettings, jasperMetaInfo);

            // Logs the stream length, or "<N/A>" when no stream came back.
            _props.Log.InfoFormat(CultureInfo.InvariantCulture,
                FormattableString.Invariant(
                    $"PDF Bericht erstellt - Stream Länge: {result?.Length.ToString(CultureInfo.InvariantCulture) ?? "<N/A>"}"));

            return result;
        }

        /// <summary>
        /// Runs one report synchronously; the context is disposed when done, but the returned
        /// stream is left open for the caller.
        /// </summary>
        private Stream CreateSingleReport(IJasperService jasperService, JasperReportSettings reportSettings, JasperMetaInfo jasperMetaInfo)
        {
            Stream resultPDF = null;
            using (var context = jasperService.GetReportCreationContext(_reportCreationContextType))
            {
                context.MasterReportName = reportSettings.MasterReportName;
                context.MasterReportPath = reportSettings.MasterReportDirectory;
                context.SubReportDirectory = reportSettings.SubReportDirectory;
                if (reportSettings.JsonStream != null)
                {
                    // Rewinds before handing the stream over, because it may already have been
                    // read.
                    reportSettings.JsonStream.Seek(0, SeekOrigin.Begin);
                    context.SetData(reportSettings.JsonStream);
                }
                else
                {
                    // Thrown inside the using block so the context is still disposed;
                    // StartJasperInvocation's general catch logs and rethrows it.
                    throw new AwcsException("Es wurden keine json Daten bereitgestellt.");
                }
                context.ReportOutputFormat = ReportOutputFormat.PDF;
                context.Properties.Add("SELECTEXPRESSION", reportSettings.SelectExpression);
                context.Properties.Add("DataSourceType", reportSettings.DataSourceType);
                context.Properties.Add("reportsDir", reportSettings.MasterReportDirectory);
                // Passed to the report engine as a plain string property, alongside the select
                // expression, data source type and report directory.
                context.Properties.Add("JRParameter.REPORT_LOCALE", "Locale.GERMAN");

                //### DEBUG LOGGING ###
                _props.Log.InfoFormat(CultureInfo.InvariantCulture, context.ToString());

                var reportCreation = jasperService.GetReportCreationImplementation(_reportCreationType);

                resultPDF = jasperService.CreateReport(context, reportCreation, reportSettings.JsonParameters);                
                if (resultPDF != null)
                {
                    // Saving or opening happens before the context is disposed;
                    // StartOutputModeHandling rewinds the stream so the caller receives it from
                    // the start.
                    try
                    {
                        StartOutputModeHandling(resultPDF, jasperMetaInfo);
                    }
                    catch
                    {
                        resultPDF.Dispose();
                        throw;
                    }
                }
            }

            return resultPDF;
        }
        /// <summary>
        /// Batch variant: submits data contexts asynchronously, waits for the service task and all
        /// callbacks, then checks that every request produced a result.
        /// </summary>
        private void CreateMultipleReports(IJasperService jasperService, JasperReportSettings reportSettings, JasperMetaInfo jasperMetaInfo)
        {
            using (var context = jasperService.GetReportCreationBatchContext(_reportCreationContextType))
            {
                context.MasterReportName = reportSettings.MasterReportName;
                // The directory string is joined directly with "reports.jar", so it needs a
                // trailing separator to form a path.
                context.MasterReportPath = reportSettings.MasterReportDirectory + "reports.jar";
                context.SubReportDirectory = reportSettings.SubReportDirectory;
                context.Properties.Add("SELECTEXPRESSION", reportSettings.SelectExpression);
                context.Properties.Add("DataSourceType", reportSettings.DataSourceType);
                if (!string.IsNullOrWhiteSpace(reportSettings.MasterReportDirectory))
                {
                    context.Properties.Add("reportsDir", reportSettings.MasterReportDirectory);
                }

                //### DEBUG LOGGING ###
                _props.Log.InfoFormat(CultureInfo.InvariantCulture, context.ToString());

                // Must be set before GatherReportCreationData is enumerated, because its loop
                // reads this count.
                TotalNumberOfReportsToCreate = 1;

                var reportCreation = jasperService.GetReportCreationImplementation(_reportCreationType);

                // GatherReportCreationData is an iterator, so nothing runs until the service
                // enumerates it; the request list and meta infos are filled as that happens.
                var reportCreationDataContexts = GatherReportCreationData(context, reportSettings, jasperMetaInfo);

                using (var task = jasperService.CreateReportsAsync(context, reportCreationDataContexts, reportCreation, AfterSingleReportCreatedCallbackAsync))
                {
                    //blocking call (like a join) 
                    task.Wait();

                    // Drops the initial count held for this thread; the Wait below returns only
                    // once every queued callback has signalled.
                    _pendingCallbacksEvent.Signal();
                    //wait for all async callbacks to finish
                    _pendingCallbacksEvent.Wait();

                    //check results
                    List<Tuple<string, long>> missingReports;
                    // Runs only after the countdown reaches zero, so all callback results are
                    // recorded before the comparison.
                    var everythingOk = CheckAllReportsCreated(out missingReports);
                    _props.Log.InfoFormat(CultureInfo.InvariantCulture,
                        FormattableString.Invariant(
                            $"All reports creation calls finished - successful? {task.Result}"));

                    if (!everythingOk)
                    {
                        var errorFile = new StringBuilder();
                        // Example: one request and no result gives "There are 00001/00001 results
                        // missing."
                        errorFile.AppendLine(
                            $"There are {missingReports.Count:D5}/{TotalNumberOfReportsToCreate:D5} results missing.");
                        foreach (var requestReportTuple in missingReports)
                        {
                            var message =
                                $"   Result missing for request {requestReportTuple.Item1} - {requestReportTuple.Item2:D5}";
                            errorFile.AppendLine(message);
                            _props.Log.ErrorFormat(CultureInfo.InvariantCulture,
                                FormattableString.Invariant($"{message}"));
                        }

                        // Only the text "MissingResults_<guid>.txt" is appended to the messages;
                        // the details go to the log.
                        _errorMessages += Environment.NewLine + $"MissingResults_{context.RequestGuid}.txt";
                    }
                    else
                    {
                        _props.Log.InfoFormat(CultureInfo.InvariantCulture, FormattableString.Invariant(
                            $"AllResultsComplete_{context.RequestGuid}.txt"));
                    }
                }
            }
        }

        /// <summary>
        /// Lazily yields TotalNumberOfReportsToCreate contexts, each fed the same JSON stream
        /// rewound to the start and the same JSON parameters.
        /// </summary>
        private IEnumerable<IReportCreationDataContext> GatherReportCreationData(IReportCreationBatchContext context, JasperReportSettings reportSettings, JasperMetaInfo jasperMetaInfo)
        {
            for (var i = 0; i < TotalNumberOfReportsToCreate; i++)
            {
                var dataContext = context.CreateReportCreationDataContext();
                reportSettings.JsonStream.Seek(0, SeekOrigin.Begin);
                dataContext.SetData(reportSettings.JsonStream);

                // Records guid and running number so CheckAllReportsCreated can find requests that
                // have no result.
                _myDataRequests.Add(new Tuple<string, long>(context.RequestGuid, dataContext.RequestRunningNumber));

                // The same metadata object is stamped with the batch guid and added once per
                // yielded context; callbacks look it up by that guid.
                jasperMetaInfo.JasperGuid = Guid.Parse(context.RequestGuid);
                _jasperMetaInfos.Add(jasperMetaInfo);
                dataContext.ReportAdditionalParameters = reportSettings.JsonParameters;

                yield return dataContext;
            }
        }

        /// <summary>
        /// Called by the service for each result. AddCount comes before queueing so the countdown
        /// cannot reach zero while the work item is pending; the work then runs on a thread-pool
        /// thread.
        /// </summary>
        private void AfterSingleReportCreatedCallbackAsync(IReportCreationResultContext reportCreationResultContext)
        {
            _pendingCallbacksEvent.AddCount();

            ThreadPool.QueueUserWorkItem(
                state => AfterSingleReportCreatedCallback(reportCreationResultContext));
        }
        private void AfterSingleReportCreatedCallback(IReportCreationResultContext reportCreationResultContext)
        {
            try
            {
                // Returning here still runs the finally, so the countdown is signalled even for a
                // null context.
                if (reportCreationResultContext == null)
                {
                    return;
                }

                var debugMessageSingleReport =
                    $"Report {reportCreationResultContext.RequestRunningNumber:D5}/{TotalNumberOfReportsToCreate:D5} {(reportCreationResultContext.ReportCreatedSuccessfully ? "created successfully" : "creation FAILED")} within {reportCreationResultContext.ReportCreationTimespan} - length: {reportCreationResultContext.ReportStream?.Length.ToString(@"N0") ?? @"<N/A>"}";
                _props.Log.InfoFormat(CultureInfo.InvariantCulture, debugMessageSingleReport);

                //check if all reports have been created
                _myReportResults.Add(new Tuple<string, long>(reportCreationResultContext.RequestGuid, reportCreationResultContext.RequestRunningNumber));

                // Failed results are recorded above but not output; the metadata is found by
                // matching the result's guid with JasperGuid, and no match gives null.
                if (reportCreationResultContext.ReportCreatedSuccessfully)
                {
                    StartOutputModeHandling(reportCreationResultContext.ReportStream,
                        _jasperMetaInfos.FirstOrDefault(p => p.JasperGuid == Guid.Parse(reportCreationResultContext.RequestGuid)));
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged, so the Signal in the finally always runs and the
                // waiting thread is released.
                _props.Log.ErrorFormat(CultureInfo.InvariantCulture, @"Fehler beim Auswerten des Result Context: " + e.Message);
            }
            finally
            {
                //clean up
                reportCreationResultContext?.ReportStream?.Dispose();

                // Pairs with the AddCount in AfterSingleReportCreatedCallbackAsync.
                _pendingCallbacksEvent.Signal();
            }
        }

        /// <summary>
        /// compare the created results with the originally requested reports to look for a lost result
        /// </summary>
        private bool CheckAllReportsCreated(out List<Tuple<string, long>> missingReports)
        {
            missingReports = new List<Tuple<string, long>>();
            foreach (var tuple in _myDataRequests)
            {
                // Example: requests (g,1) and (g,2) with a single result (g,1) leave (g,2) missing
                // and return false; an empty request list returns true.
                if (_myReportResults.Any(tuple1 => tuple1.Item1.Equals(tuple.Item1) && tuple1.Item2.Equals(tuple.Item2)))
                {
                    continue;
                }

                missingReports.Add(tuple);
            }

            return missingReports.Count == 0;
        }
        /// <summary>
        /// Acts only on a non-empty stream and rewinds it afterwards for the caller; modes other
        /// than OpenPDF and SaveToFile do nothing.
        /// </summary>
        private void StartOutputModeHandling(Stream resultPdf, JasperMetaInfo jasperMetaInfo)
        {
            if (resultPdf != null && resultPdf.Length > 0)
            {
                // Rewinds first so the whole PDF is written even if the stream position was left
                // at the end.
                resultPdf.Seek(0, SeekOrigin.Begin);
                switch (jasperMetaInfo.Ausfuehrungsmodus)
                {
                    //OPEN_PDF
                    case (int)OutputMode.OpenPDF:
                        // Writes the file under its bare FileName in the temp folder, then starts
                        // it so the shell's default PDF viewer opens it.
                        var tempPath = System.IO.Path.GetTempPath();
                        var path = Path.Combine(tempPath, jasperMetaInfo.FileName);
                        var writtenBytes = Helper.WriteStreamToFile(resultPdf, tempPath, path);
                        Process.Start(path);
                        string writtenString = writtenBytes > 0 ? string.Empty : " not";
                        _props.Log.InfoFormat(
                            CultureInfo.InvariantCulture,
                            FormattableString.Invariant(
                                $"PDF Berich {writtenString} erfolgreich geschrieben."));
                        // The viewer message is logged only when bytes were written.
                        if (writtenBytes > 0)
                        {
                            _props.Log.InfoFormat(
                                CultureInfo.InvariantCulture,
                                FormattableString.Invariant(
                                    $"PDF Bericht mit dem Standard PDF-Viewer geöffnet."));
                        }

                        resultPdf.Seek(0, SeekOrigin.Begin);
                        break;
                    case (int)OutputMode.SaveToFile:
                        // In save mode FileName is a full path, from the dialog or from
                        // ExportPath, so it is split into directory and name here.
                        Helper.WriteStreamToFile(resultPdf, Path.GetDirectoryName(jasperMetaInfo.FileName), Path.GetFileName(jasperMetaInfo.FileName));
                        resultPdf.Seek(0, SeekOrigin.Begin);
                        break;
                    default:
                        return;
                }
            }
        }
    }
}
