namespace ParagraphFormatter.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator"+
        "", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Reduce_white_spaces {
            get {
                return ((bool)(this["Reduce_white_spaces"]));
            }
            set {
                this["Reduce_white_spaces"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Add_line_between_paragraph {
            get {
                return ((bool)(this["Add_line_between_paragraph"]));
            }
            set {
                this["Add_line_between_paragraph"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Indent_paragraphs {
            get {
                return ((bool)(this["Indent_paragraphs"]));
            }
            set {
                this["Indent_paragraphs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int Indent_length {
            get {
                return ((int)(this["Indent_length"]));
            }
            set {
                this["Indent_length"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Use_TAB_indent {
            get {
                return ((bool)(this["Use_TAB_indent"]));
            }
            set {
                this["Use_TAB_indent"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Text_for_Windows {
            get {
                return ((bool)(this["Text_for_Windows"]));
            }
            set {
                this["Text_for_Windows"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".?!")]
        public string End_of_sentence_characters {
            get {
                return ((string)(this["End_of_sentence_characters"]));
            }
            set {
                this["End_of_sentence_characters"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\'\"-`")]
        public string Dialog_line_start_characters {
            get {
                return ((string)(this["Dialog_line_start_characters"]));
            }
            set {
                this["Dialog_line_start_characters"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Keep_dialogs_together {
            get {
                return ((bool)(this["Keep_dialogs_together"]));
            }
            set {
                this["Keep_dialogs_together"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Split_consecutive_dialogs {
            get {
                return ((bool)(this["Split_consecutive_dialogs"]));
            }
            set {
                this["Split_consecutive_dialogs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("~")]
        public string Destination_file_name_prefix {
            get {
                return ((string)(this["Destination_file_name_prefix"]));
            }
            set {
                this["Destination_file_name_prefix"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Destination_file_name_suffix {
            get {
                return ((string)(this["Destination_file_name_suffix"]));
            }
            set {
                this["Destination_file_name_suffix"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Strip_extended_ascii {
            get {
                return ((bool)(this["Strip_extended_ascii"]));
            }
            set {
                this["Strip_extended_ascii"] = value;
            }
        }
    }
}
