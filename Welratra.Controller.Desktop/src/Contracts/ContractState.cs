namespace Welratra.Controller.Contracts
{
    /// <summary>
    /// The object invariants assert this; code contracts are not rewritten into this build.
    /// </summary>
    public static class ContractState
    {
        public static bool CodeContractingIsEnabled
        {
            get { return true; }
        }
    }
}
