/*
 * Supplies seven user-interface strings in the language of the current culture. On the first read
 * of any text property, TextArray calls CreateTextArray. That method reads the two-letter language
 * and country names from pSystemClr.Localize, picks one of the per-locale builder methods, and
 * caches the resulting array for the rest of the process. Each public property returns a fixed
 * index into that array, so every builder must return the same seven entries in the same order.
 * Selection tries exact language-plus-country pairs first, then the language alone, then falls
 * back to English, or to numbered placeholders when no culture names are available.
 */
namespace melveLia.pProject
{
    using System;
    using System.Diagnostics;
    using pSystemClr = melveLia.pSystemClr;

    public static class Localize
    {
        /// <summary>
        /// Matching goes from most to least specific: four combined codes, then eleven language
        /// codes, then the empty-name check, then English.
        /// </summary>
        private static String[] CreateTextArray()
        {
            String sShortLanguage = pSystemClr.Localize.TwoLetterLanguageName;
            String sShortCountry = pSystemClr.Localize.TwoLetterCountryName;
            // Joining without a separator gives keys like "ptBR". A null part adds nothing to the
            // concatenation, so the name is empty only when both parts are null or empty.
            String sShortName = sShortLanguage + sShortCountry;


            // The comparisons ignore case, so "zhCN" built from the culture matches "zhcn".
            if (String.Equals(sShortName, "zhcn", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_zhcn();
            }

            if (String.Equals(sShortName, "zhtw", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_zhtw();
            }

            if (String.Equals(sShortName, "kokr", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_kokr();
            }

            // Example: language "pt" with country "BR" gives "ptBR" and lands here, while "pt"
            // with "PT" finds no combined match and is caught by the language test for "pt" below.
            if (String.Equals(sShortName, "ptbr", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_ptbr();
            }

            // Language-only tests apply to any country, so "de" with "AT" or "CH" selects the
            // German texts.
            if (String.Equals(sShortLanguage, "en", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_en();
            }

            if (String.Equals(sShortLanguage, "de", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_de();
            }

            if (String.Equals(sShortLanguage, "es", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_es();
            }

            if (String.Equals(sShortLanguage, "nl", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_nl();
            }

            if (String.Equals(sShortLanguage, "pl", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_pl();
            }

            if (String.Equals(sShortLanguage, "fr", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_fr();
            }

            if (String.Equals(sShortLanguage, "it", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_it();
            }

            if (String.Equals(sShortLanguage, "pt", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_pt();
            }

            if (String.Equals(sShortLanguage, "ja", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_ja();
            }

            // Chinese with a country other than CN or TW, such as "zh" with "SG", reuses the
            // simplified Chinese texts.
            if (String.Equals(sShortLanguage, "zh", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_zhcn();
            }

            // Likewise, any Korean culture not matched as "kokr" reuses the Korean texts.
            if (String.Equals(sShortLanguage, "ko", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_kokr();
            }

            // Reached only when no language matched. An empty combined name means the culture
            // supplied neither code, and then placeholders are returned instead of English.
            if (String.IsNullOrEmpty(sShortName))
            {
                return CreateTextArray_NULL();
            }

            // Any other culture with at least one code, for example "sv" with "SE", gets English.
            return CreateTextArray_en();
        }



        /// <summary>
        /// English texts, used for "en" cultures and as the default for every culture not matched
        /// earlier. Entry 3 is two sentences joined by a CR LF pair, so the dialog shows them on
        /// two lines.
        /// </summary>
        private static String[] CreateTextArray_en()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Open project", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "File", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "The project has been modified." + "\r\n" +
                    "Do you want to save your changes?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "All", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Save project", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "Files", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// German texts, used for any culture whose language is "de", whatever the country.
        /// </summary>
        private static String[] CreateTextArray_de()
        {
            return new[]{
                    "Wollen Sie mit den letzten ungesicherte Änderungen weiterarbeiten?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Projekt öffnen", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "Datei", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "Projekt wurde verändert." + "\r\n" +
                    "Zuvor speichern?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "Alle", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Projekt sichern", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "Dateien", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Spanish texts for any "es" culture. The entry order must match the other builders and
        /// the property indexes.
        /// </summary>
        private static String[] CreateTextArray_es()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Abrir proyecto", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "Archivo", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "El proyecto ha sido modificado." + "\r\n" +
                    "¿Desea guardarlo?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "Todo", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Guardar proyecto", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "Archivos", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Dutch texts, selected by the language "nl" alone.
        /// </summary>
        private static String[] CreateTextArray_nl()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Project openen", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "Bestand", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "Project werd gewijzigd." + "\r\n" +
                    "Eerst opslaan?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "alle", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Project opslaan", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "Files", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Polish texts for any "pl" culture.
        /// </summary>
        private static String[] CreateTextArray_pl()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Otwórz projekt", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "Plik", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "The project has been modified." + "\r\n" +
                    "Do you want to save your changes?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "Wszystkie", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Zapisz projekt", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "Pliki", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// French texts for any "fr" culture.
        /// </summary>
        private static String[] CreateTextArray_fr()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Ouvrir projet", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "Fichier", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "Le projet a été modifié." + "\r\n" +
                    "Voulez-vous enregistrer vos modifications ?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "Tout", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Enregistrer projet", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "Fichiers", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Italian texts for any "it" culture.
        /// </summary>
        private static String[] CreateTextArray_it()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Apri progetto", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "File", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "Il progetto è stato modificato." + "\r\n" +
                    "Salvare ?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "Tutti", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Salva progetto", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "File", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Portuguese texts for "pt" cultures other than "ptBR", which has its own builder.
        /// </summary>
        private static String[] CreateTextArray_pt()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Abrir projecto", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "Ficheiro", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "The project has been modified." + "\r\n" +
                    "Do you want to save your changes?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "Todos", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Gravar projecto", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "Ficheiros", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Japanese texts for any "ja" culture.
        /// </summary>
        private static String[] CreateTextArray_ja()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "プロジェクトを開く", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "ファイル", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "プロジェクトが修正されました。" + "\r\n" +
                    "変更を保存しますか ?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "すべて", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "プロジェクトを保存", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "ファイル", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }


        /// <summary>
        /// Simplified Chinese texts, used for "zhCN" and, through the language fallback, for any
        /// other "zh" culture except "zhTW".
        /// </summary>
        private static String[] CreateTextArray_zhcn()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "打开项目", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "文件", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "The project has been modified." + "\r\n" +
                    "Do you want to save your changes?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "所有", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "保存项目", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "文件", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Traditional Chinese texts, reached only by the exact combination "zhTW".
        /// </summary>
        private static String[] CreateTextArray_zhtw()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "開啟專案", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "檔案", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "專案已修改。" + "\r\n" +
                    "是否要儲存您所做的變更 ?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "全部", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "儲存專案", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "檔案", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Korean texts for "koKR" and, through the language fallback, for any other "ko" culture.
        /// </summary>
        private static String[] CreateTextArray_kokr()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "프로젝트 열기", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "파일", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "The project has been modified." + "\r\n" +
                    "Do you want to save your changes?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "모두", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "프로젝트 저장", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "파일", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Brazilian Portuguese texts, reached only for language "pt" with country "BR".
        /// </summary>
        private static String[] CreateTextArray_ptbr()
        {
            return new[]{
                    "Do you want to continue working with the last unsaved changes?", // --> Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A

                    "Abrir projeto", // --> Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD

                    "Arquivo", // --> Localize.Standard_File_0C425A44CFE648869E04074431CCF19E

                    "The project has been modified." + "\r\n" +
                    "Do you want to save your changes?", // --> Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586

                    "Todos", // --> Localize.Standard_All_D8EA5B65003B44BD971652C20725D398

                    "Salvar projeto", // --> Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A

                    "Arquivos", // --> Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
            };
        }

        /// <summary>
        /// Builds the placeholders "?0?" to "?6?", so each property still returns a distinct
        /// non-null string that shows its own index.
        /// </summary>
        private static String[] CreateTextArray_NULL()
        {
            // The length 7 must equal the number of text properties, or reading a higher index
            // would throw IndexOutOfRangeException.
            String[] sCreateTextArray_NULL = new String[7];

            // Stopping on i != Length works like i < Length here, because i starts at 0 and steps
            // by one.
            for (Int32 i = 0; i != sCreateTextArray_NULL.Length; ++i)
            {
                sCreateTextArray_NULL[i] = String.Format("?{0}?", i);
            }

            return sCreateTextArray_NULL;
        }



        #region [Text]

        /// <summary>
        /// Cache for the selected texts; it stays null until the first property read.
        /// </summary>
        private static String[] mTextArray;

        /// <summary>
        /// Builds the array once, lazily. A culture change after that first read does not affect
        /// the texts already cached.
        /// </summary>
        private static String[] TextArray
        {
            get
            {
                if (mTextArray == null)
                {
                    mTextArray = CreateTextArray();
                }

                return mTextArray;
            }
        }



        /// <summary>
        /// Do you want to continue working with the last unsaved changes?
        /// </summary>
        public static String Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
        {
            // DebuggerStepThrough makes the debugger step over this getter instead of into it.
            [DebuggerStepThrough]
            get
            {
                // Reads index 0. The first read of any of these properties triggers the
                // culture-based selection.
                return TextArray[0];
            }
        }


        /// <summary>
        /// Open project
        /// </summary>
        public static String Title_OpenProject_01B86E3967E7405194185BAE018952BD
        {
            [DebuggerStepThrough]
            get
            {
                // Index 1 must hold the open-project title in every builder.
                return TextArray[1];
            }
        }


        /// <summary>
        /// File
        /// </summary>
        public static String Standard_File_0C425A44CFE648869E04074431CCF19E
        {
            [DebuggerStepThrough]
            get
            {
                // Index 2 holds the singular file label, which is separate from the plural at
                // index 6.
                return TextArray[2];
            }
        }


        /// <summary>
        /// The project has been modified.\r\nDo you want to save your changes?
        /// </summary>
        public static String Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
        {
            [DebuggerStepThrough]
            get
            {
                // Index 3 holds the two-line message, and callers get the CR LF pair inside the
                // returned string.
                return TextArray[3];
            }
        }


        /// <summary>
        /// All
        /// </summary>
        public static String Standard_All_D8EA5B65003B44BD971652C20725D398
        {
            [DebuggerStepThrough]
            get
            {
                // Index 4 holds the word used for "all".
                return TextArray[4];
            }
        }


        /// <summary>
        /// Save project
        /// </summary>
        public static String Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
        {
            [DebuggerStepThrough]
            get
            {
                // Index 5 holds the save-project title.
                return TextArray[5];
            }
        }


        /// <summary>
        /// Files
        /// </summary>
        public static String Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
        {
            [DebuggerStepThrough]
            get
            {
                // Index 6 is the last entry, and the placeholder array has exactly this many
                // slots.
                return TextArray[6];
            }
        }

        #endregion
    }
}
