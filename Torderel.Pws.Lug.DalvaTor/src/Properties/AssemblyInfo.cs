/*
 * Lets the tests reach the pipe server's request handling and the REST facade, which are internal.
 */
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Lug.Tests")]
