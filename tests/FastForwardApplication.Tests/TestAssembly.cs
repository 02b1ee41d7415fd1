// Mono's Windows Forms (X11 driver) crashes the test host ("malloc(): unaligned tcache chunk detected")
// when test collections on different threads drive forms, timers and message loops at the same time.
// So the collections of this shared test assembly run one after the other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
