namespace WCFServiceWebRole1
{
    /// <summary>
    /// Answer of the licence service; every name but OK has a TXT_ERR_ text in ProtMessages.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorsCodes", Namespace="http://schemas.datacontract.org/2004/07/WCFServiceWebRole1")]
    public enum ErrorsCodes : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivationCodeNoEmpty,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultipleUserCodeFind,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoActiVationCodeFind,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoNetworkLic,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoProductCodeFind,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAutorized,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoUserCodeFind,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrialAlreadyExist,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UndefinedError,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WrongActivationCode,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WrongLicenseType,
    }
}
