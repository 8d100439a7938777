// MiniClasses puts an agent's id, its quotes doubled, between the AgentID delimiters of a SQL text literal.
public static class DataHelper
{
    public const string AgentID = "'";
}
