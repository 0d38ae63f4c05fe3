/*
 * Keeps an in-memory table of interface strings in ten languages and returns the one that matches
 * a key and the active language. The first read of Instance creates the single object, fills the
 * table through BuildVocabulary and CreateMenuItems, reads the saved language from GamePreferences
 * and loads the default font. SetLanguage, GetTextItem and GetFont are instance members, so a
 * caller has to go through Instance, and that setup has already run by the time they execute. All
 * state lives in static fields shared by every caller. A lookup must match both the key and the
 * language name string, and a missing entry yields a fixed fallback text rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


    /// <summary>
    /// Sealed, with a private constructor, so Instance is the only way to get an object. Nothing
    /// public rebuilds the table or reloads the saved language after that first access.
    /// </summary>
    public sealed class LanguageManager
    {
        /// <summary>
        /// Created lazily by Instance. It stays null until the first access and is never reset
        /// afterwards.
        /// </summary>
        private static LanguageManager instance;

        /// <summary>
        /// A flat list of language, key and value entries rather than a dictionary, so every
        /// GetTextItem call scans all of it. Each Key and Language pair must occur only once,
        /// because SingleOrDefault throws InvalidOperationException when two entries match. The
        /// list is static but is filled only through BuildVocabulary, so it stays null until
        /// Instance has been read.
        /// </summary>
        private static List<LanguageText> languageDictionary;
        /// <summary>
        /// Name of the active language as produced by GameLanguages.ToString(), for example
        /// "French". It is compared as a string with each entry's Language, so both sides must come
        /// from the same enum member names. Instance sets it from the saved preferences, and
        /// SetLanguage replaces it.
        /// </summary>
        private static string currentLanguage;

        /// <summary>
        /// Loaded once from Resources in Instance and handed out unchanged by GetFont. It is null
        /// if nothing of type Font was found at that path.
        /// </summary>
        private static Font defaultFont;

        /// <summary>
        /// Empty and private. All setup happens in the Instance getter, which calls BuildVocabulary
        /// on the new object and then fills the other static fields.
        /// </summary>
        private LanguageManager()
        {
            
        }

        /// <summary>
        /// Creates the single manager on the first read and returns that same object on every later
        /// read.
        /// </summary>
        public static LanguageManager Instance
        {
            get
            {
                // Only the first access runs this block, so the table is built, the saved language
                // is read and the font is loaded once per program run.
                if (instance == null)
                {
                    instance = new LanguageManager();
                    // Fills the static table before the instance is handed out. Without this step,
                    // the first GetTextItem call would scan a null list.
                    instance.BuildVocabulary();

                    // The persisted choice becomes the starting language. A later SetLanguage call
                    // changes only currentLanguage in memory and does not call GamePreferences.
                    GameLanguages savedLanguageState = GamePreferences.GetGameLanguageState();
                    // Stored as the enum name string so it compares directly with the Language
                    // strings in the table, which were built the same way with ToString().
                    currentLanguage = savedLanguageState.ToString();

                    // The path is relative to a Resources folder and has no file extension, as
                    // Resources.Load expects. Passing typeof(Font) restricts the search to fonts,
                    // and the cast yields null instead of throwing when nothing is found.
                    defaultFont = (Font)Resources.Load("Fonts/JOEBOB graphics - MixtapeMike", typeof(Font));
                }
                // Returns the cached object. The static fields set above stay shared by every
                // caller, whichever reference they hold.
                return instance;
            }
        }

        /*
         * Switches the current game language
         *
         * @param value - The language to which to change
         */
        public void SetLanguage(GameLanguages value)
        {
            // Takes effect on the next GetTextItem call, while strings that callers already
            // fetched keep the old language. For example, after
            // SetLanguage(GameLanguages.Spanish), GetTextItem("Menu") returns "Menú" instead of
            // "Menu".
            currentLanguage = value.ToString();
        }

        /*
         * Retrieves a localized text string by its unique key
         *
         * @param key - The unique key of the desired text string
         * @return a localized text string
         */
        public string GetTextItem(string key)
        {
            // Scans the whole list and needs an exact, case-sensitive match on both Key and
            // Language. With currentLanguage "German" and key "Back", the single match is the
            // entry holding "zurück". A key that exists only in another language counts as
            // missing, and two entries with the same key and language make SingleOrDefault throw.
            LanguageText languageItem = languageDictionary.SingleOrDefault(x => x.Key == key && x.Language == currentLanguage);
            // A missing entry returns this literal fallback text rather than null, so the result
            // can always be displayed. A null key matches no entry, since every stored key is
            // non-null, so it also ends here.
            return (languageItem != null) ? languageItem.Value : "Key not found!";
        }

        /*
         * Retrieves the default game font
         *
         * @return the default game font
         */
        public Font GetFont()
        {
            // Returns the reference cached by Instance. Nothing is reloaded here, so a null font
            // stays null.
            return defaultFont;
        }

        /// <summary>
        /// Called once from Instance to give the static table its contents before any lookup can
        /// run.
        /// </summary>
        private void BuildVocabulary()
        {
            // A fresh list means entries are never added twice to the same list, which keeps each
            // Key and Language pair unique for SingleOrDefault.
            languageDictionary = new List<LanguageText>();
            // Every entry comes from this one method. A new key needs a new block in
            // CreateMenuItems, with one entry per language, to be reachable in all of them.
            CreateMenuItems();
        }

        /// <summary>
        /// Adds 26 keys in ten languages each, 260 entries in all. Every entry's language is a
        /// GameLanguages member name from ToString(), the same form currentLanguage is stored in.
        /// Entries for one key sit together in a fixed order: German, English, French,
        /// ChineseSimplified, ChineseTraditional, Russian, Korean, Japanese, Spanish, Portuguese.
        /// That order only helps reading, since a lookup scans the whole list anyway.
        /// </summary>
        private void CreateMenuItems()
        {
            /*
             * Menu texts
             */

            /*
             * Binder for the main menu buttons
             */
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "StartGame", "Spiel starten"));
            // Key "StartGame". With currentLanguage "English" GetTextItem returns "Start the
            // Game", and with "Spanish" it returns "Jugar". Each of the ten languages has exactly
            // one entry for this key, so switching language with SetLanguage never reaches the
            // fallback text for it.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "StartGame", "Start the Game"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "StartGame", "Commencer le jeu"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "StartGame", "开始游戏"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "StartGame", "開始遊戲"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "StartGame", "Начать игру"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "StartGame", "경기 시작"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "StartGame", "ゲームを始める"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "StartGame", "Jugar"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "StartGame", "Iniciar o jogo"));

            // Key "Settings". The English value equals the key, which has no effect: GetTextItem
            // returns Value, never Key, and an absent key gives the fallback text rather than the
            // key itself.
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Settings", "Optionen"));
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Settings", "Settings"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Settings", "Paramètres"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Settings", "选项"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Settings", "選項"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Settings", "Опции"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Settings", "옵션"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Settings", "オプション"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Settings", "Opciones"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Settings", "Opções"));

            // Key "Language". With currentLanguage "Korean" the lookup returns "언어". As with
            // Settings, the English value matching the key is incidental, because only Value is
            // ever returned.
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Language", "Sprache"));
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Language", "Language"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Language", "Langue"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Language", "语言"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Language", "語言"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Language", "Язык"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Language", "언어"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Language", "言語"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Language", "Idioma"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Language", "Idiomas"));

            // Key "ResetGame" is separate from "ResetGameQuestion" further down. Keys are compared
            // for equality, not by prefix, so a lookup of one never matches the other.
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "ResetGame", "Spielfortschritt"));
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "ResetGame", "Reset game"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "ResetGame", "Réinitialiser le jeu"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "ResetGame", "游戏进度"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "ResetGame", "遊戲進度"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "ResetGame", "Ход игры"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "ResetGame", "경기 진행"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "ResetGame", "ゲームデータ"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "ResetGame", "Progreso del juego"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "ResetGame", "Progresso"));

            // Key "About". With currentLanguage "Japanese" the lookup returns "ゲームについて". Keys are
            // case-sensitive, so "about" would miss and return the fallback text.
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "About", "Über das Spiel"));
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "About", "About"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "About", "À propos"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "About", "关于游戏"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "About", "關於遊戲"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "About", "Об игре"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "About", "경기 소개"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "About", "ゲームについて"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "About", "Acerca del juego"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "About", "Sobre o jogo"));

            // Key "Music". Spanish and Portuguese hold the same value "Música", which is allowed
            // because uniqueness applies only to the Key and Language pair, not to values.
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Music", "Musik"));
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Music", "Music"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Music", "Musique"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Music", "音乐"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Music", "音樂"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Music", "Музыка"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Music", "음악"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Music", "音楽"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Music", "Música"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Music", "Música"));

            /*
             * POPUP
             *
             */
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Yes", "Ja"));
            // Key "Yes". ChineseSimplified and ChineseTraditional share the value "是" but are
            // still two entries with different Language strings, so SingleOrDefault finds exactly
            // one for either language.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Yes", "Yes"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Yes", "Oui"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Yes", "是"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Yes", "是"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Yes", "Да"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Yes", "예"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Yes", "はい"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Yes", "Sí"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Yes", "Sim"));

            // Key "No". The Spanish value equals the English one, yet each language still needs
            // its own entry, because a lookup never falls back to another language when its own
            // entry is missing.
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "No", "Nein"));
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "No", "No"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "No", "Non"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "No", "不是"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "No", "不是"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "No", "Нет"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "No", "아니요"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "No", "いいえ"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "No", "No"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "No", "Não"));

            // Key "ResetGameQuestion" holds a full question. Each value already ends with the
            // punctuation of its language, and GetTextItem returns it unchanged.
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "ResetGameQuestion", "Spielfortschritt wirklich zurücksetzen?"));
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "ResetGameQuestion", "Are you sure you want to reset your progress?"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "ResetGameQuestion", "Veux-tu vraiment réinitialiser ta progression?"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "ResetGameQuestion", "确定重置游戏进度吗？"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "ResetGameQuestion", "確定重置遊戲進度嗎？"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "ResetGameQuestion", "Сбросить ход игры?"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "ResetGameQuestion", "경기 진행을 정말 재설정할 거야?"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "ResetGameQuestion", "ゲームデータをリセットしても宜しいですか？"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "ResetGameQuestion", "¿Seguro que quieres restablecer el progreso del juego?"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "ResetGameQuestion", "Quer mesmo reiniciar o jogo?"));

            /*
             * GAMEPLAY Texts mostly for popup
             */
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Pause", "Pause"));
            // Key "Pause". German, English and French share the value "Pause". With
            // currentLanguage "ChineseTraditional", GetTextItem("Pause") returns "暫停".
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Pause", "Pause"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Pause", "Pause"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Pause", "暂停"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Pause", "暫停"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Pause", "Пауза"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Pause", "휴식"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Pause", "中断"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Pause", "Pausa"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Pause", "Pausa"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Menu", "Menü"));
            // Key "Menu". Several languages hold the same value "Menu", and each remains a
            // separate entry tied to its own language name.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Menu", "Menu"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Menu", "Menu"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Menu", "菜单"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Menu", "遊戲菜單"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Menu", "Меню"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Menu", "메뉴"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Menu", "メニュー"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Menu", "Menú"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Menu", "Menu"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Continue", "weiter"));
            // Key "Continue". Several values start in lower case, and GetTextItem changes no
            // casing, so the text reaches the caller exactly as stored.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Continue", "continue"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Continue", "continuer"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Continue", "更多"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Continue", "更多"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Continue", "Далее"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Continue", "계속"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Continue", "続ける"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Continue", "seguir"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Continue", "prosseguir"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Back", "zurück"));
            // Key "Back". With currentLanguage "Russian" the lookup returns "Назад". As with
            // Continue, the casing is stored per language and returned without change.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Back", "back"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Back", "retour"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Back", "后退"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Back", "後退"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Back", "Назад"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Back", "뒤로"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Back", "戻る"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Back", "volver"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Back", "voltar"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Yeah", "Jaaaa!!"));
            // Key "Yeah". The values repeat letters and stack exclamation marks. They contain no
            // braces, so they pass through a later format call unchanged.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Yeah", "Yeaaah!!"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Yeah", "Ouiiiii!!"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Yeah", "是的！"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Yeah", "是的！"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Yeah", "Дааа!"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Yeah", "예예예!"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Yeah", "もちろん！！"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Yeah", "¡Síííí!"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Yeah", "Siiiiiiim!"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Loading", "Lade..."));
            // Key "Loading". Some values end in three periods and others in a single ellipsis
            // character. Either way the text is returned character for character.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Loading", "Loading..."));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Loading", "Chargement..."));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Loading", "加载中…"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Loading", "載入中..."));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Loading", "Загрузка…"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Loading", "로딩 중…"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Loading", "読込中…"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Loading", "Cargando…"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Loading", "Carregando..."));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "PlayerLost", "Oh nein! Du hast {0} verloren."));
            // Key "PlayerLost" is the only key whose values hold a {0} placeholder, and it appears
            // in all ten languages. GetTextItem does no formatting, so the returned text still
            // contains {0}. Passing the English text to string.Format with 3 gives "Oh no! You
            // lost 3.".
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "PlayerLost", "Oh no! You lost {0}."));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "PlayerLost", "Mon Dieu! Tu as perdu {0}"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "PlayerLost", "哦，不！你输了 {0} 。"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "PlayerLost", "哦，不！ 你輸了 {0} 。"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "PlayerLost", "О нет! Ты проиграл {0}."));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "PlayerLost", "아 이런! 네가 {0} 졌어."));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "PlayerLost", "うわぁ！ {0} 回負けちゃったよ。"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "PlayerLost", "¡Oh, no! Has perdido {0}."));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "PlayerLost", "Oh não! Você perdeu {0}."));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "Replay", "Neu starten"));
            // Key "Replay". With currentLanguage "Portuguese" it returns "Reiniciar". Its text is
            // independent of "ResetGame", because each key is looked up on its own.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "Replay", "Replay"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "Replay", "Rejouer"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "Replay", "重新开始"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "Replay", "重新開始"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "Replay", "Начать заново"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "Replay", "새로 시작"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "Replay", "新しく始める"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "Replay", "Empezar de nuevo"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "Replay", "Reiniciar"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "YouAreRene", "Du bist René"));
            // Key "YouAreRene". Keys are plain ASCII identifiers, while values carry accented and
            // non-Latin characters. Only the key and language are ever compared, so the value can
            // hold any text.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "YouAreRene", "You are René"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "YouAreRene", "Tu es René"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "YouAreRene", "你是大雷"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "YouAreRene", "你是大雷"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "YouAreRene", "Ты Рене"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "YouAreRene", "너는 르네야"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "YouAreRene", "君はレネになって"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "YouAreRene", "Tú eres René"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "YouAreRene", "Você é o Renê"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "CollectAllShamrocks", "sammle alle Kleeblätter"));
            // Key "CollectAllShamrocks" begins a run of instruction phrases that start in lower
            // case in most languages. GetTextItem returns each one as stored and adds no capital
            // letter.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "CollectAllShamrocks", "collect all the shamrocks"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "CollectAllShamrocks", "collecte tous les trèfles"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "CollectAllShamrocks", "集齐所有幸运草"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "CollectAllShamrocks", "集齊所有幸運草"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "CollectAllShamrocks", "Собери все листья клевера"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "CollectAllShamrocks", "클로버 잎을 모두 모아"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "CollectAllShamrocks", "クローバーの葉っぱをすべて集めながら"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "CollectAllShamrocks", "recoge todos los tréboles"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "CollectAllShamrocks", "recolha todos os trevos"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "FindYourFriends", "finde Deine Freunde"));
            // Key "FindYourFriends". With currentLanguage "German" the result is "finde Deine
            // Freunde". Language strings must match the enum names exactly, so a value such as
            // "german" in currentLanguage would miss every entry.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "FindYourFriends", "find your friends"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "FindYourFriends", "trouve vos amis"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "FindYourFriends", "寻找伙伴"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "FindYourFriends", "尋找夥伴"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "FindYourFriends", "Найди друзей"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "FindYourFriends", "친구들을 찾아"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "FindYourFriends", "友だちを見つけるんだ"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "FindYourFriends", "encuentra a tus amigos"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "FindYourFriends", "encontre os seus amigos"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "ShamrockInstruction", "bringe alle Deine Freunde und dann Dich selbst zum Zielkleeblatt"));
            // Key "ShamrockInstruction" holds the longest instruction phrase. Length has no effect
            // on lookup, which compares only Key and Language.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "ShamrockInstruction", "bring all your friends and yourself to the goal shamrock"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "ShamrockInstruction", "amène tous tes amis et toi-même sur le trèfle géant"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "ShamrockInstruction", "把你的伙伴和你自己带到幸运草之地"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "ShamrockInstruction", "把你和你的夥伴帶到幸運草之地"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "ShamrockInstruction", "Перенеси всех друзей и себя на лист клевера"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "ShamrockInstruction", "목표 클로버 잎에 친구들을 모두 보낸 다음 너도 직접 가 "));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "ShamrockInstruction", "友だちみんなにクローバーをあげて、そして自分にもクローバーを見つけるんだ"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "ShamrockInstruction", "lleva a todos tus amigos al trébol diana y luego ve tú también"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "ShamrockInstruction", "leve os seus amigos e depois você mesmo ao trevo-alvo"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "BewareOfYourEnemies", "achte auf Deine Feinde"));
            // Key "BewareOfYourEnemies". With currentLanguage "Spanish" the lookup returns "ten
            // cuidado con tus enemigos".
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "BewareOfYourEnemies", "beware of your enemies"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "BewareOfYourEnemies", "méfie-toi de tes ennemis"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "BewareOfYourEnemies", "注意你的敌人"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "BewareOfYourEnemies", "注意你的敵人"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "BewareOfYourEnemies", "Следи за друзьями"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "BewareOfYourEnemies", "친구들을 조심해"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "BewareOfYourEnemies", "君の邪魔をする奴らに気を付けて"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "BewareOfYourEnemies", "ten cuidado con tus enemigos"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "BewareOfYourEnemies", "cuide dos seus amigos"));
            
            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "PauseInstruction1", "um das Spiel zu pausieren, tippe in die Mitte des Bildschirms"));
            // Keys "PauseInstruction1" and "PauseInstruction2" differ only in their last digit.
            // Exact comparison keeps them apart, so each lookup returns only its own entry.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "PauseInstruction1", "tap in the middle of the screen to pause the game"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "PauseInstruction1", "tape le milieu de l'écran pour mettre le jeu en pause"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "PauseInstruction1", "点击屏幕中央，暂停游戏"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "PauseInstruction1", "點擊螢幕中央，暫停遊戲"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "PauseInstruction1", "Для прохождения игры коснись центра экрана"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "PauseInstruction1", "경기를 쉬려면, 화면 중앙을 톡톡 쳐"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "PauseInstruction1", "ゲームを中断するには、スクリーンの中央をタップするんだ"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "PauseInstruction1", "para pausar el juego, toca el centro de la pantalla"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "PauseInstruction1", "para pausar o jogo, toque  no centro da tela."));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "PauseInstruction2", "in diesen Bereich tippen für Pause"));
            // Key "PauseInstruction2". With currentLanguage "French" it returns "tape ici pour
            // faire une pause".
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "PauseInstruction2", "tap in this area to pause"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "PauseInstruction2", "tape ici pour faire une pause"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "PauseInstruction2", "点击这个区域，休息一下"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "PauseInstruction2", "點擊這個區域，休息一下"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "PauseInstruction2", "Для остановки коснись здесь"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "PauseInstruction2", "이 부위를 톡톡 쳐서 휴식"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "PauseInstruction2", "中断するにはこの部分をタップ"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "PauseInstruction2", "tocar esta zona para pausar"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "PauseInstruction2", "para pausar, clique aqui/nessa área."));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "AreUReady", "Bist Du bereit?"));
            // Key "AreUReady". The French value keeps a space before its question mark, and values
            // are returned exactly as written, spaces included.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "AreUReady", "Are you ready?"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "AreUReady", "Es-tu prêt ?"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "AreUReady", "准备好了吗？"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "AreUReady", "準備好了嗎？"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "AreUReady", "Ты готов?"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "AreUReady", "준비됐지?"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "AreUReady", "準備は整ったかい？"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "AreUReady", "¿Estás preparado?"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "AreUReady", "Você está preparado?"));

            languageDictionary.Add(new LanguageText(GameLanguages.German.ToString(), "GameLost", "Oh jeh! René ist zu sehr verletzt. Du hast das Spiel verloren!"));
            // Key "GameLost" is the last block. Unlike "PlayerLost" it has no {0} placeholder, so
            // its text is complete as returned. Any key added after it needs the same ten entries
            // to be reachable in every language.
            languageDictionary.Add(new LanguageText(GameLanguages.English.ToString(), "GameLost", "Oh no! René is hurt too much. You lost the game!"));
            languageDictionary.Add(new LanguageText(GameLanguages.French.ToString(), "GameLost", "Oh non ! René s’est fait trop mal. Tu as perdu !"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseSimplified.ToString(), "GameLost", "哦，糟糕！大雷受伤严重，你输了！"));
            languageDictionary.Add(new LanguageText(GameLanguages.ChineseTraditional.ToString(), "GameLost", "哦，糟糕！ 大雷受傷嚴重，你輸了！"));
            languageDictionary.Add(new LanguageText(GameLanguages.Russian.ToString(), "GameLost", "Вот беда! Рене серьезно ранен. Ты проиграл игру!"));
            languageDictionary.Add(new LanguageText(GameLanguages.Korean.ToString(), "GameLost", "아 이럴 수가! 르네가 너무 다쳤네. 네가 졌어!"));
            languageDictionary.Add(new LanguageText(GameLanguages.Japanese.ToString(), "GameLost", "あちゃぁ！レネが大怪我しちゃった。ゲームに負けてしまったよ！"));
            languageDictionary.Add(new LanguageText(GameLanguages.Spanish.ToString(), "GameLost", "¡Ay, ay, ay! René ha sufrido demasiado. ¡Has perdido!"));
            languageDictionary.Add(new LanguageText(GameLanguages.Portuguese.ToString(), "GameLost", "Oh! René está muito machucado. Você perdeu o jogo!"));
        }
    }
