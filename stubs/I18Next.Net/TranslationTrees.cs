// Stand-in for I18Next.Net's translation trees (I18Next.Net is not served by NuGet): a tree of
// dotted keys ("a.b.c") built by a builder and looked up key by key.
namespace I18Next.Net.TranslationTrees;

public interface ITranslationTree
{
    bool TryGetValue(string key, out string value);
}

public interface ITranslationTreeBuilder
{
    void AddTranslation(string key, string value);
    ITranslationTree Build();
}

public class GenericTranslationTreeBuilderFactory<TBuilder> where TBuilder : ITranslationTreeBuilder, new()
{
    public ITranslationTreeBuilder Create() => new TBuilder();
}

/// <summary>Splits each key on '.' into nested nodes, as i18next's key separator does.</summary>
public class HierarchicalTranslationTreeBuilder : ITranslationTreeBuilder
{
    private readonly HierarchicalTranslationTree _tree = new();

    public void AddTranslation(string key, string value)
    {
        var node = _tree.Root;
        foreach (var part in key.Split('.'))
        {
            if (!node.Children.TryGetValue(part, out var child))
            {
                child = new HierarchicalTranslationTree.Node();
                node.Children[part] = child;
            }
            node = child;
        }
        node.Value = value;
    }

    public ITranslationTree Build() => _tree;
}

public class HierarchicalTranslationTree : ITranslationTree
{
    public class Node
    {
        public Dictionary<string, Node> Children { get; } = new();
        public string Value { get; set; }
    }

    public Node Root { get; } = new();

    public bool TryGetValue(string key, out string value)
    {
        value = null;
        var node = Root;
        foreach (var part in key.Split('.'))
        {
            if (!node.Children.TryGetValue(part, out node))
            {
                return false;
            }
        }
        value = node.Value;
        return value != null;
    }
}
