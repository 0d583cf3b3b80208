// The tests run the generator (internal to PRUtility) on company folders they make.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Enterprise.Tests")]
