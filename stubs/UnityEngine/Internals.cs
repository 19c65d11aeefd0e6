// The engine's part: the host reaches the engine's internals (saved settings, input state).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("host")]
