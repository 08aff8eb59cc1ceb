namespace Jalvevan.Server.Config.Generated {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsConfig {
        
        private settingsConfigDynamic dynamicField;
        
        private string proIdField;
        
        private string noqcField;
        
        private int downloadThreadCountField;
        
        private int uploadThreadCountField;
        
        private int latencySampleCountField;
        
        private int selectServerlatencySampleCountField;
        
        private string primefirstField;
        
        private string primenextField;
        
        private string primecapField;
        
        private int uploadBatchSizeField;
        
        private decimal delayDownloadNoBytesUpdateField;
        
        private decimal delayUploadNoBytesUpdateField;
        
        private int downloadDurationField;
        
        private int uploadDurationField;
        
        private long uploadMaxBytesPerConnectionField;
        
        private long downloadMaxBytesPerConnectionField;
        
        private string latencyAlgorithmField;
        
        private bool useMonotonicClockField;
        
        private bool enableThroughputStatsField;
        
        private int throughputMinUpdateFrequencyField;
        
        private bool usePo3xField;
        
        private int euPrivacyRemindFrequencyField;
        
        private bool enableServerUploadMeasurementField;
        
        public settingsConfig() {
            this.proIdField = "101";
            this.noqcField = "true";
            this.downloadThreadCountField = 4;
            this.uploadThreadCountField = 4;
            this.latencySampleCountField = 10;
            this.selectServerlatencySampleCountField = 5;
            this.primefirstField = "3";
            this.primenextField = "0";
            this.primecapField = "5";
            this.uploadBatchSizeField = 2000000;
            this.delayDownloadNoBytesUpdateField = 0.00M;
            this.delayUploadNoBytesUpdateField = 0.01M;
            this.downloadDurationField = 15;
            this.uploadDurationField = 15;
            this.uploadMaxBytesPerConnectionField = ((long)(300000000));
            this.downloadMaxBytesPerConnectionField = ((long)(300000000));
            this.latencyAlgorithmField = "1";
            this.useMonotonicClockField = false;
            this.enableThroughputStatsField = false;
            this.throughputMinUpdateFrequencyField = 100;
            this.usePo3xField = false;
            this.euPrivacyRemindFrequencyField = -1;
            this.enableServerUploadMeasurementField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public settingsConfigDynamic dynamic {
            get {
                return this.dynamicField;
            }
            set {
                this.dynamicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("101")]
        public string proId {
            get {
                return this.proIdField;
            }
            set {
                this.proIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("true")]
        public string noqc {
            get {
                return this.noqcField;
            }
            set {
                this.noqcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(4)]
        public int downloadThreadCount {
            get {
                return this.downloadThreadCountField;
            }
            set {
                this.downloadThreadCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(4)]
        public int uploadThreadCount {
            get {
                return this.uploadThreadCountField;
            }
            set {
                this.uploadThreadCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int latencySampleCount {
            get {
                return this.latencySampleCountField;
            }
            set {
                this.latencySampleCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(5)]
        public int selectServerlatencySampleCount {
            get {
                return this.selectServerlatencySampleCountField;
            }
            set {
                this.selectServerlatencySampleCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("3")]
        public string primefirst {
            get {
                return this.primefirstField;
            }
            set {
                this.primefirstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string primenext {
            get {
                return this.primenextField;
            }
            set {
                this.primenextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("5")]
        public string primecap {
            get {
                return this.primecapField;
            }
            set {
                this.primecapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(2000000)]
        public int uploadBatchSize {
            get {
                return this.uploadBatchSizeField;
            }
            set {
                this.uploadBatchSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0.00")]
        public decimal delayDownloadNoBytesUpdate {
            get {
                return this.delayDownloadNoBytesUpdateField;
            }
            set {
                this.delayDownloadNoBytesUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0.01")]
        public decimal delayUploadNoBytesUpdate {
            get {
                return this.delayUploadNoBytesUpdateField;
            }
            set {
                this.delayUploadNoBytesUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(15)]
        public int downloadDuration {
            get {
                return this.downloadDurationField;
            }
            set {
                this.downloadDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(15)]
        public int uploadDuration {
            get {
                return this.uploadDurationField;
            }
            set {
                this.uploadDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "300000000")]
        public long uploadMaxBytesPerConnection {
            get {
                return this.uploadMaxBytesPerConnectionField;
            }
            set {
                this.uploadMaxBytesPerConnectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "300000000")]
        public long downloadMaxBytesPerConnection {
            get {
                return this.downloadMaxBytesPerConnectionField;
            }
            set {
                this.downloadMaxBytesPerConnectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1")]
        public string latencyAlgorithm {
            get {
                return this.latencyAlgorithmField;
            }
            set {
                this.latencyAlgorithmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool useMonotonicClock {
            get {
                return this.useMonotonicClockField;
            }
            set {
                this.useMonotonicClockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool enableThroughputStats {
            get {
                return this.enableThroughputStatsField;
            }
            set {
                this.enableThroughputStatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(100)]
        public int throughputMinUpdateFrequency {
            get {
                return this.throughputMinUpdateFrequencyField;
            }
            set {
                this.throughputMinUpdateFrequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool usePo3x {
            get {
                return this.usePo3xField;
            }
            set {
                this.usePo3xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public int euPrivacyRemindFrequency {
            get {
                return this.euPrivacyRemindFrequencyField;
            }
            set {
                this.euPrivacyRemindFrequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool enableServerUploadMeasurement {
            get {
                return this.enableServerUploadMeasurementField;
            }
            set {
                this.enableServerUploadMeasurementField = value;
            }
        }
    }
}
