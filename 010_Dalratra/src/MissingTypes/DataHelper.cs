// Missing class of 010 (declared nowhere in the tree), written from its call sites: MiniClasses puts an agent's id, its quotes
// doubled, between the AgentID delimiters of a SQL text literal.
public static class DataHelper
{
    public const string AgentID = "'";
}
