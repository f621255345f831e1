/*
 * Turns one request's argument tokens into a call on RestApiService and reports the outcome as a
 * ReturnCode. ExecuteRequest parses every -key:value token into fields and checks the user's IAM
 * permission for the consultant and client. It then validates the fields that the chosen request
 * type needs and calls the matching service method. Any exception stops the chain and is logged,
 * and the _returnCode the steps set along the way is returned, ProcessFailed where that was still
 * Success. The fields belong to the instance and are reset at the start of each request, so a value
 * parsed for one request does not carry over to a later request on the same facade.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.Framework.Diagnostics;
using Torderel.Pws.Basis.IamHelper;
using Torderel.Pws.Lug.Cnet;
using Component = Torderel.Pws.Basis.IamHelper.Component;

namespace Torderel.Pws.Lug.DalvaTor
{
    /// <summary>
    /// Just a facade for the rest service calls.
    /// Parse command line arguments from service side.
    /// Distribute the command to appropriate rest service.
    /// </summary>
    internal class RestApiFacade
    {
        /// <summary>
        /// Its HttpClient is created once in the constructor and reused for every request the
        /// facade handles.
        /// </summary>
        private readonly RestApiService _restApiService;

        /// <summary>
        /// Steps assign a failure code before throwing; reaching the end of ParseArguments sets
        /// Success.
        /// </summary>
        private ReturnCode _returnCode;
        /// <summary>
        /// Zero means "not given": the Check methods treat 0 as a missing parameter, so 0 can never
        /// be used as a real number.
        /// </summary>
        private int        _consultantNumber;
        private int        _clientNumber;
        private int        _fileId;
        private string     _jobId;
        private string     _path;

        /// <summary>
        /// None is the default value and counts as missing in CheckRequestType and CheckStateType.
        /// </summary>
        private RequestType _requestType;
        private StateType   _stateType;

        public RestApiFacade(RestApiService restApiService)
        {
            _restApiService = restApiService;

            _restApiService.CreateHttpClient();
        }

        /// <summary>
        /// Never throws: failures are logged to the tracer and the code stored so far is returned
        /// to the pipe.
        /// </summary>
        internal ReturnCode ExecuteRequest(string[] args)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                try
                {
                    ParseArguments(args);

                    CheckRights();

                    ExecuteRequest();
                }
                catch (Exception e)
                {
                    Tracer.ErrorException(TraceCategories.Error, e);
                    // A failure after the checks (the service refused the request) is no success.
                    if (_returnCode == ReturnCode.Success)
                    {
                        _returnCode = ReturnCode.ProcessFailed;
                    }
                }

                return _returnCode;
            }
        }

        private delegate void ParserDelegate(string[] request);

        private void ParseArguments(IReadOnlyCollection<string> args)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                // From the pipe this case does not occur, since splitting an empty request still
                // yields one empty token, which then fails the dictionary lookup below.
                if (args.Count == 0)
                {
                    _returnCode = ReturnCode.WrongParameter;
                    throw new ArgumentException("No Parameters were set");
                }

                var separators = new[] {':'};
                // Keys are matched exactly and case-sensitively. An unknown key makes the indexer
                // throw KeyNotFoundException, which results in WrongParameter; a repeated key
                // simply overwrites the earlier value.
                var parser = new Dictionary<string, ParserDelegate>
                {
                    {"-request", ParseRequestArgument},
                    {"-consultant", ParseConsultantArgument},
                    {"-client", ParseClientArgument},
                    {"-path", ParsePathArgument},
                    {"-fileId", ParseFileIdArgument},
                    {"-jobId", ParseJobId},
                    {"-state", ParseStateType}
                };

                // Set up front because the parser delegates throw without setting a code, so any
                // parsing failure is reported as a parameter error.
                _returnCode = ReturnCode.WrongParameter;
                _consultantNumber = _clientNumber = _fileId = 0;
                _jobId = _path = null;
                _requestType = RequestType.None;
                _stateType = StateType.none;
                foreach (var arg in args)
                {
                    // Splitting at the first colon keeps later colons in the value, e.g.
                    // -path:C:\temp\meta.xml gives "-path" and "C:\temp\meta.xml". A token without
                    // a colon yields one element, and the delegate's request[1] throws
                    // IndexOutOfRangeException.
                    var attr = arg.Split(separators, 2);
                    parser[attr[0]](attr);
                }

                _returnCode = ReturnCode.Success;
            }
        }

        private void ParseRequestArgument(string[] request)
        {
            // This Enum.TryParse overload is case-sensitive and also accepts numbers, so "getmeta"
            // fails while "99" parses and is later rejected by the switch's default branch.
            if (!Enum.TryParse(request[1], out _requestType))
            {
                throw new ArgumentException("Wrong request parameter");
            }
        }

        private void ParseConsultantArgument(string[] request)
        {
            if (!int.TryParse(request[1], out _consultantNumber))
            {
                throw new ArgumentException("Consultant number is no integer");
            }
        }

        private void ParseClientArgument(string[] request)
        {
            if (!int.TryParse(request[1], out _clientNumber))
            {
                throw new ArgumentException("Client number is no integer");
            }
        }

        /// <summary>
        /// Taken as-is; CheckJobId only rejects null or empty.
        /// </summary>
        private void ParseJobId(string[] request)
        {
            _jobId = request[1];
        }

        private void ParsePathArgument(string[] request)
        {
            _path = request[1];
        }

        private void ParseFileIdArgument(string[] request)
        {
            if (!int.TryParse(request[1], out _fileId))
            {
                throw new ArgumentException("File ID is no integer");
            }
        }

        private void ParseStateType(string[] request)
        {
            if (!Enum.TryParse(request[1], out _stateType))
            {
                throw new ArgumentException("Wrong state type parameter");
            }
        }

        private void CheckRequestType()
        {
            if (_requestType == RequestType.None)
            {
                _returnCode = ReturnCode.MissingParameter;
                throw new ArgumentException("RequestType is not set");
            }
        }

        private void CheckConsultantNumber()
        {
            if (_consultantNumber == 0)
            {
                _returnCode = ReturnCode.MissingParameter;
                throw new ArgumentException("Consultant number is not set");
            }
        }

        private void CheckClientNumber()
        {
            if (_clientNumber == 0)
            {
                _returnCode = ReturnCode.MissingParameter;
                throw new ArgumentException("Client number is not set");
            }
        }

        private void CheckFileId()
        {
            if (_fileId == 0)
            {
                _returnCode = ReturnCode.MissingParameter;
                throw new ArgumentException("File id is not set");
            }
        }

        private void CheckJobId()
        {
            if (string.IsNullOrEmpty(_jobId))
            {
                _returnCode = ReturnCode.MissingParameter;
                throw new ArgumentException("Job id is not set");
            }
        }

        private void CheckPath()
        {
            if (string.IsNullOrEmpty(_path))
            {
                _returnCode = ReturnCode.MissingParameter;
                throw new ArgumentException("Path is not set");
            }
        }

        private void CheckStateType()
        {
            if (_stateType == StateType.none)
            {
                _returnCode = ReturnCode.MissingParameter;
                throw new ArgumentException("StateType is not set");
            }
        }

        /// <summary>
        /// When IAM is inactive no check is made. This runs before the per-request field checks, so
        /// a request without -consultant is checked for permission as consultant 0 and is rejected
        /// for the missing number only afterwards.
        /// </summary>
        private void CheckRights()
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                var permission = DflApplication.GlobalRootWorkItem.Services.Get<IPermissionService>();
                if (permission.IsIamActive())
                {
                    // Permission is asked for the component that Program.SetMainUri found,
                    // together with the fixed SubSys and SerNo values.
                    var component = new Component(Program.LuGComponent);
                    if (!permission.FindPermissionContainer(component)
                                   .IsAllowed(component, Program.SubSys, Program.SerNo, _consultantNumber,
                                              _clientNumber))
                    {
                        _returnCode = ReturnCode.NoPermission;
                        throw new AccessViolationException(
                            "No Permission for Consultant " + _consultantNumber + " and Client " + _clientNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Consultant and client are required for every request type, while other fields are
        /// checked only for the types that use them; for example, DeleteFile needs -fileId and
        /// ignores -path.
        /// </summary>
        private void ExecuteRequest()
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this))
            {
                CheckRequestType();
                CheckConsultantNumber();
                CheckClientNumber();

                switch (_requestType)
                {
                    case RequestType.GetMeta:
                        CheckPath();
                        try
                        {
                            // A failure while fetching the listing is reported as ProcessFailed.
                            _restApiService.GetMetaData(_consultantNumber, _clientNumber, _path);
                        }
                        catch (Exception)
                        {
                            _returnCode = ReturnCode.ProcessFailed;
                            throw;
                        }
                        break;
                    case RequestType.DownloadFile:
                        CheckFileId();
                        CheckPath();
                        _restApiService.DownloadFile(_consultantNumber, _clientNumber, _fileId, _path);
                        break;
                    case RequestType.UploadInfo:
                        CheckJobId();
                        CheckStateType();
                        // The state is sent by its enum member name, not its number.
                        _restApiService.UploadInfo(_consultantNumber, _clientNumber, _jobId, _stateType.ToString());
                        break;
                    case RequestType.DeleteFile:
                        CheckFileId();
                        _restApiService.DeleteFile(_consultantNumber, _clientNumber, _fileId);
                        break;
                    // None cannot arrive here because CheckRequestType already ran, so this branch
                    // catches numeric values outside the enum, such as -request:99.
                    default:
                        _returnCode = ReturnCode.WrongParameter;
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
