// Windows Forms on Mono can't be driven from several threads at once (the test host crashes), so
// the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
