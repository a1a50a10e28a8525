using Xunit;

// The tests share the process's current directory (the folder of the test database) and the
// framework's static application objects, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
