/// <summary>
/// Holds one translated string, its language name and its lookup key, each settable after
/// construction.
/// </summary>
public class LanguageText
    {
        public LanguageText(string language, string key, string value)
        {
            Language = language;
            Key = key;
            Value = value;
        }

        public string Language { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }      
    }
