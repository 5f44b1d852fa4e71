using Xunit;

// The programs keep their settings in statics and files beside the program, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
