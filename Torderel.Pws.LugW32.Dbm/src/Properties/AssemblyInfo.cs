/*
 * Lets the tests reach the shell (with the export selectors it registers), the export dialog's description
 * rule and the CSV reader for given columns, which are internal.
 */
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Lug.Tests")]
