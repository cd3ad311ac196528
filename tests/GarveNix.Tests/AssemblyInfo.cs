using Xunit;

// The suite keeps its language, flags and menu creators in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
