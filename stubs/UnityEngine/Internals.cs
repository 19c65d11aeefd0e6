// The engine's part: the host and the tests reach the engine's internals (saved settings, input state).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("host")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tests")]
