// The windows and the simulated device are shared by every test: run the test classes one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
