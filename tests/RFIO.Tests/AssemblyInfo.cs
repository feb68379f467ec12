using Xunit;

// WinForms under Mono has one X11 driver per process: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
