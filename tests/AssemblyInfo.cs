using Xunit;

// Testy zdielaju priecinok kniznice (Main.config, Dials.xml) a jedno Xvfb, preto bezia postupne.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
