namespace Rmm
{
    /// <summary>
    /// Base of the step headers shown above each body.
    /// </summary>
    class Head : WizardControl
    {
    }
}
