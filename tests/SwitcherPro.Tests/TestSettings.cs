using Xunit;

// The tests share the program's folder, the user's parts-library folder and Mono's WinForms driver: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
