using Xunit;

// Compiled into every test project (Directory.Build.props). The parts run on WinForms under Mono, which takes one
// UI thread at a time: test classes side by side have crashed or hung the test host, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
