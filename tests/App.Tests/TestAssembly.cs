// WinForms under Mono runs one message loop at a time reliably: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
