using Xunit;

// The controls run on WinForms under Mono, which takes one UI thread at a time: the test
// classes run one after another, not side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
