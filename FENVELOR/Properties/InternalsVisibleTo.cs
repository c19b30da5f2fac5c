[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("FENVELOR.Tests")]
