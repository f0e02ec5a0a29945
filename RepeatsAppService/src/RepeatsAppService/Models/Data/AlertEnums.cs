// Enums of Alert (Alert.cs), written from their callers in 002 (Dashboard, AlertItem).
namespace RepeatsAppService.Models.Data {
    
    // No caller names a group; the one member lets the default value go on the wire.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertGroup", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public enum AlertGroup : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertPlatform", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public enum AlertPlatform : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Android = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        iOS = 2,
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertSeverity", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public enum AlertSeverity : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Major = 2,
        
    }
}
