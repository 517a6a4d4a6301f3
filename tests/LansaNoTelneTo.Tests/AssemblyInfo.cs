using Xunit;

// DataManager などのシングルトンと一時DBを共有するため、テストは並行して実行しない
[assembly: CollectionBehavior(DisableTestParallelization = true)]
