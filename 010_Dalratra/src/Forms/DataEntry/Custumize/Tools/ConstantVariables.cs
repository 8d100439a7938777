namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class ConstantVariables
    {
        public const string GetVariable = "GetVariable";
        public const string GridRelatedFieldOnStringModle = "GridRelatedFieldOnStringModle";
    }
}
