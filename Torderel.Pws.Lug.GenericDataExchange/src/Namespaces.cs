/*
 * Namespaces of the framework that files of this assembly import but take no type from, declared so that those
 * using directives stand; and the namespaces that the files name one level short (GeneralConstants.Messages,
 * GenericExtensions.BeforeCreateNewPersAggHandleParams, RttOpCodes.LugConnectPlugInComponent), by those names.
 */
global using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;
global using GenericExtensions = Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;
global using RttOpCodes = Torderel.Pws.Lug.Cnet.RttOpCodes;

namespace Torderel.Framework.MicroKernel.Extensions { }
