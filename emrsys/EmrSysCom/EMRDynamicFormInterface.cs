namespace ELBEREX.EmrSysCom
{
    /// <summary>A form the EMR shell loads by its name and opens through LoadForm.</summary>
    public interface EMRDynamicFormInterface
    {
        bool LoadForm(bool bl);
    }
}
