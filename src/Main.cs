/// <summary>
/// Defines field categories and a field attribute whose constructor keeps only the FieldType and
/// drops its other four arguments.
/// </summary>
public class Main
{
    public enum FieldType { Local, Input, Output, External, Const }

    public class __FieldAttribute : System.Attribute
    {
        public FieldType Type;

        public __FieldAttribute(FieldType type, int a, int b, int c, bool d)
        {
            this.Type = type;
        }
    }
}
