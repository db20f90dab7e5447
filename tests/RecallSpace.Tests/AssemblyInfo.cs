using Xunit;

// MonoGame keeps static state (GamePad, Game.Instance): no two games may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
