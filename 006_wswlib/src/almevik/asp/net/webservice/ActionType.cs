namespace wswlib.almevik.asp.net.webservice {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public enum ActionType {
        
        Regular = 0,
        
        Join = 1,
        
        PublishPublic = 2,
        
        PublishPrivate = 3,
        
        DownloadAndPublishPublic = 4,
        
        DownloadAndPublishPrivate = 5,
        
        DownloadOnly = 6,
        
        DownloadAndPublishWithJoinPublic = 7,
        
        DownloadAndPublishWithJoinPrivate = 8,
        
        DownloadOnlyWithJoin = 9,
    }

}
