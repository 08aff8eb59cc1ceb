// The settings classes beside settingsConfig.cs, in its xsd style: the settings
// document and its sections (client, servers/server, config/dynamic, traceroute, packetLoss, resultUpload).
namespace Jalvevan.Server.Config.Generated {
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class settings {
        
        /// <summary>
        /// Holds the top-level sections in document order. Each entry's runtime type tells which
        /// element it came from (settingsClient for client, settingsServers for servers and so on),
        /// so code reading it must test types, not positions; e.g. a file with servers before
        /// client puts settingsServers at index 0.
        /// </summary>
        private object[] itemsField;
        
        /// <summary>
        /// Each XmlElement attribute maps one element name to one class: when reading, the
        /// serializer picks the class by the element name; when writing, it picks the name by the
        /// entry's runtime type, and an entry of any unlisted type makes Serialize throw. Since all
        /// sections share this one array, a section may appear several times or not at all, and
        /// nothing here enforces one of each.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("client", typeof(settingsClient), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("config", typeof(settingsConfig), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("servers", typeof(settingsServers), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("traceroute", typeof(settingsTraceroute), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("packetLoss", typeof(settingsPacketLoss), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("resultUpload", typeof(settingsResultUpload), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items {
            // Returns the stored array itself, not a copy, so changing an element through it
            // changes this settings object.
            get {
                return this.itemsField;
            }
            set {
                // Replaces the whole array; null is stored as is, and then no section elements are
                // written.
                this.itemsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsClient {
        
        /// <summary>
        /// Every client attribute is kept as the raw text of the XML attribute, with no parsing or
        /// format check; an attribute missing from the client element leaves its field null.
        /// </summary>
        private string ipField;
        
        private string latField;
        
        private string lonField;
        
        private string ispField;
        
        private string ispIdField;
        
        private string msgField;
        
        /// <summary>
        /// The XmlAttribute mapping uses the property name as the attribute name, so renaming a
        /// property changes the XML it reads and writes, e.g. renaming ip would stop an ip
        /// attribute from being read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        /// <summary>
        /// lat stays a string here; a caller that needs a number must parse it and choose the
        /// culture, since e.g. "12,5" and "12.5" parse differently under different cultures.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string isp {
            get {
                return this.ispField;
            }
            set {
                this.ispField = value;
            }
        }
        
        /// <summary>
        /// ispId is text too, so comparing ids is a string comparison: "7" and "07" are different
        /// values.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ispId {
            get {
                return this.ispIdField;
            }
            set {
                this.ispIdField = value;
            }
        }
        
        /// <summary>
        /// Null when the client element carries no msg attribute; an empty attribute gives an empty
        /// string instead, which lets callers tell the two apart.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string msg {
            get {
                return this.msgField;
            }
            set {
                this.msgField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsServers {
        
        /// <summary>
        /// Each server child becomes one entry, in document order.
        /// </summary>
        private settingsServersServer[] serverField;
        
        /// <summary>
        /// The named XmlElement attribute makes the array's items appear directly as server
        /// children of servers, with no extra wrapper element between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("server", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public settingsServersServer[] server {
            get {
                // Returns the stored array itself, so editing an entry changes this servers
                // section.
                return this.serverField;
            }
            set {
                this.serverField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsServersServer {
        
        /// <summary>
        /// As in the client section, all server attributes are strings, including id,
        /// force_ping_select and the coordinates; none is checked or converted during
        /// deserialization, and a missing one stays null.
        /// </summary>
        private string urlField;
        
        private string latField;
        
        private string lonField;
        
        private string nameField;
        
        private string sponsorField;
        
        private string idField;
        
        /// <summary>
        /// force_ping_select is kept as text; nothing here turns it into a flag, so which values
        /// count as set is up to the code that reads it.
        /// </summary>
        private string force_ping_selectField;
        
        private string hostField;
        
        /// <summary>
        /// url and host are separate attributes and nothing here derives one from the other; a
        /// server element may carry either, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sponsor {
            get {
                return this.sponsorField;
            }
            set {
                this.sponsorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string force_ping_select {
            get {
                return this.force_ping_selectField;
            }
            set {
                this.force_ping_selectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsConfigDynamic {
        
        /// <summary>
        /// Unlike the string sections, these fields are ints, longs and bools: an attribute missing
        /// from the dynamic element leaves 0 or false, indistinguishable from one written as 0 or
        /// false, and text the type cannot hold, e.g. stopCount="abc" or a value past int range,
        /// makes deserialization throw.
        /// </summary>
        private int femaPeriodField;
        
        private int semaPeriodField;
        
        private int stopCountField;
        
        private int stopDeltaField;
        
        /// <summary>
        /// Booleans are read by XML Schema rules: "true" and "1" give true, "false" and "0" give
        /// false, and other text such as "True" or "yes" makes deserialization throw.
        /// </summary>
        private bool endStopEnabledField;
        
        private bool endReportEnabledField;
        
        private bool loggingEnabledField;
        
        private bool stopUseAverageField;
        
        private bool enableDownloadConnScalingField;
        
        private bool enableUploadConnScalingField;
        
        /// <summary>
        /// The two window sizes and the four scaling minimums are long, so values past 2147483647
        /// are read, while the period, count, delta and max-connection fields are int and reject
        /// them.
        /// </summary>
        private long downloadConnScalingWindowSizeField;
        
        private long uploadConnScalingWindowSizeField;
        
        /// <summary>
        /// An absent downloadMaxConnections or uploadMaxConnections reads as 0; this class gives 0
        /// no special meaning, so the code using it decides what 0 means.
        /// </summary>
        private int downloadMaxConnectionsField;
        
        private int uploadMaxConnectionsField;
        
        private long downloadConnScalingMinLatencyField;
        
        private long downloadConnScalingMinBandwidthField;
        
        private long uploadConnScalingMinLatencyField;
        
        private long uploadConnScalingMinBandwidthField;
        
        /// <summary>
        /// Property names, with their exact case, are the attribute names matched in the XML, so
        /// femaPeriod is read but an attribute spelled FemaPeriod is not.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int femaPeriod {
            get {
                return this.femaPeriodField;
            }
            set {
                this.femaPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int semaPeriod {
            get {
                return this.semaPeriodField;
            }
            set {
                this.semaPeriodField = value;
            }
        }
        
        /// <summary>
        /// stopCount and stopDelta are plain ints here; no relation between them or to the stop
        /// flags is checked on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int stopCount {
            get {
                return this.stopCountField;
            }
            set {
                this.stopCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int stopDelta {
            get {
                return this.stopDeltaField;
            }
            set {
                this.stopDeltaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool endStopEnabled {
            get {
                return this.endStopEnabledField;
            }
            set {
                this.endStopEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool endReportEnabled {
            get {
                return this.endReportEnabledField;
            }
            set {
                this.endReportEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool loggingEnabled {
            get {
                return this.loggingEnabledField;
            }
            set {
                this.loggingEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool stopUseAverage {
            get {
                return this.stopUseAverageField;
            }
            set {
                this.stopUseAverageField = value;
            }
        }
        
        /// <summary>
        /// The enable flags and their window, latency and bandwidth values are separate attributes;
        /// nothing here ties them together, so a flag read as false still leaves any values read
        /// beside it in place.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool enableDownloadConnScaling {
            get {
                return this.enableDownloadConnScalingField;
            }
            set {
                this.enableDownloadConnScalingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool enableUploadConnScaling {
            get {
                return this.enableUploadConnScalingField;
            }
            set {
                this.enableUploadConnScalingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long downloadConnScalingWindowSize {
            get {
                return this.downloadConnScalingWindowSizeField;
            }
            set {
                this.downloadConnScalingWindowSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long uploadConnScalingWindowSize {
            get {
                return this.uploadConnScalingWindowSizeField;
            }
            set {
                this.uploadConnScalingWindowSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int downloadMaxConnections {
            get {
                return this.downloadMaxConnectionsField;
            }
            set {
                this.downloadMaxConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int uploadMaxConnections {
            get {
                return this.uploadMaxConnectionsField;
            }
            set {
                this.uploadMaxConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long downloadConnScalingMinLatency {
            get {
                return this.downloadConnScalingMinLatencyField;
            }
            set {
                this.downloadConnScalingMinLatencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long downloadConnScalingMinBandwidth {
            get {
                return this.downloadConnScalingMinBandwidthField;
            }
            set {
                this.downloadConnScalingMinBandwidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long uploadConnScalingMinLatency {
            get {
                return this.uploadConnScalingMinLatencyField;
            }
            set {
                this.uploadConnScalingMinLatencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long uploadConnScalingMinBandwidth {
            get {
                return this.uploadConnScalingMinBandwidthField;
            }
            set {
                this.uploadConnScalingMinBandwidthField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsTraceroute {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsPacketLoss {
        
        /// <summary>
        /// An absent enabled attribute reads as false, so a packetLoss element that omits it reads
        /// as off.
        /// </summary>
        private bool enabledField;
        
        /// <summary>
        /// sampleCount is an int with no range check; a negative value such as "-3" is read as -3.
        /// </summary>
        private int sampleCountField;
        
        /// <summary>
        /// delayMS must be an integer: "250" reads as 250, while "250.5" makes deserialization
        /// throw.
        /// </summary>
        private int delayMSField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int sampleCount {
            get {
                return this.sampleCountField;
            }
            set {
                this.sampleCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int delayMS {
            get {
                return this.delayMSField;
            }
            set {
                this.delayMSField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsResultUpload {
        
        /// <summary>
        /// endpoint is kept as raw text, null when the attribute is absent; no URL or format check
        /// is made here.
        /// </summary>
        private string endpointField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
            }
        }
    }
}
