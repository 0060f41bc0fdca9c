using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FritzBox.Tests")]
