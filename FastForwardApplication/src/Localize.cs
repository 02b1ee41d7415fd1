/*
 * Supplies every user-visible interface text in one of thirteen languages, or in a placeholder
 * form, picked from the two-letter language and country codes that melveLia.pSystemClr.Localize
 * reports. The first time any public property is read, the private TextArray getter calls
 * CreateTextArray, which selects one builder method; the returned 85-slot array is then cached in
 * the single static field for every later read. Each builder fills a parallel array in which the
 * same index always carries the same message, so the property getters can read a fixed slot
 * whatever language was chosen. No setup call is needed before use, but the language is fixed by
 * whatever the culture codes report at that first read.
 */
namespace FastForwardApplication
{
    /// <summary>
    /// Static holder with no instances; its only state is the cached string table, and callers get
    /// text by reading the public static properties directly.
    /// </summary>
    public static class Localize
    {
        /// <summary>
        /// Cached table, null until the first TextArray read; no code here writes it again after
        /// that, so the chosen language stays in force for the life of the process even if the
        /// culture codes change later.
        /// </summary>
        private static string[] mTextArray;
        /// <summary>
        /// Chooses a builder from the culture codes and returns its fresh 85-slot array; TextArray
        /// is its only caller, so it runs once per process unless the field is cleared elsewhere.
        /// </summary>
        private static string[] CreateTextArray()
        {
            // Two-letter language code, used on its own by the language-only branches below and as
            // the first half of the joined identifier.
            var LanguageCode = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
            // The country code is only consulted through the joined identifier, so it matters only
            // for the four language-plus-country pairs tested first.
            var CountryCode = melveLia.pSystemClr.Localize.TwoLetterCountryName;
            // Joins language and country with no separator, for example "pt" and "BR" give "ptBR";
            // string.Format writes null arguments as empty text, so the result is never null, and
            // two null codes give an empty identifier.
            var LocalizeIdentifier = string.Format("{0}{1}", LanguageCode, CountryCode);
            // The four language-plus-country identifiers are tested before any language-only code,
            // and that order matters: "zh" with "TW" would otherwise be caught by the plain "zh"
            // branch and get the simplified Chinese table, and "pt" with "BR" would get the
            // European Portuguese one. Every test uses InvariantCultureIgnoreCase, so "ZHtw" or
            // "PtBr" still match. The static string.Equals returns false for a null code instead
            // of throwing, so a missing code just falls through. The empty-identifier test comes
            // last and is true only when both codes were null or empty.
            if (string.Equals(LocalizeIdentifier, "zhcn", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();
            else if (string.Equals(LocalizeIdentifier, "zhtw", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhtw();
            else if (string.Equals(LocalizeIdentifier, "kokr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();
            else if (string.Equals(LocalizeIdentifier, "ptbr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ptbr();
            else if (string.Equals(LanguageCode, "en", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_en();
            else if (string.Equals(LanguageCode, "de", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_de();
            else if (string.Equals(LanguageCode, "es", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_es();
            else if (string.Equals(LanguageCode, "nl", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_nl();
            else if (string.Equals(LanguageCode, "pl", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pl();
            else if (string.Equals(LanguageCode, "fr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_fr();
            else if (string.Equals(LanguageCode, "it", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_it();
            else if (string.Equals(LanguageCode, "pt", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pt();
            else if (string.Equals(LanguageCode, "ja", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ja();
            else if (string.Equals(LanguageCode, "zh", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();
            else if (string.Equals(LanguageCode, "ko", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();
            else if (string.IsNullOrEmpty(LocalizeIdentifier))
                return CreateTextArray_NULL();
            // Fallback for any non-empty identifier that matched nothing above. For example "sv"
            // with "SE" gives "svSE", which fails every test, so English is used. An empty
            // language with country "US" gives "US", which is not empty, and also lands here
            // rather than in the placeholder table.
            return CreateTextArray_en();
        }
        /// <summary>
        /// English table, reached when the language code is "en" with any country, and also through
        /// the final fallback of CreateTextArray; the texts quoted in the getter comments further
        /// down come from this table.
        /// </summary>
        private static string[] CreateTextArray_en()
        {
            // Every builder allocates exactly 85 slots because the getters read indexes 0 through
            // 84. Adding a message means enlarging this array and the matching array in every
            // other builder; otherwise a getter indexing past the end of a shorter table throws
            // IndexOutOfRangeException, and any slot left unassigned comes back as null.
            string[] Text = new string[85];
            // Slot 0 holds two sentences split by an embedded \r\n pair, so the text shows as two
            // lines wherever it is displayed.
            Text[0] = "Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.";
            Text[1] = "Start";
            Text[2] = "Drop Media into the black area or\r\nclick here to open Media";
            Text[3] = "Cancel";
            Text[4] = "The chosen stabilization-options require a re-analysis of the video.";
            Text[5] = "Source Duration";
            Text[6] = "Fast calculation method";
            Text[7] = "Sec.";
            Text[8] = "OK";
            Text[9] = "Clear";
            Text[10] = "f/s";
            Text[11] = "Duration";
            Text[12] = "Target Media Settings";
            Text[13] = "times faster";
            Text[14] = "Rate";
            Text[15] = "Sub-Frame Mode";
            Text[16] = "Welcome to Veltrano ReSpeedr!\r\n\r\nNow you can add stunning Slow-Motion or Time-Lapse effects to your videos!\r\n\r\nA short First-Steps tutorial opens when you click here.";
            Text[17] = "Select folder";
            Text[18] = "Set playback quality for previewing within the program.\r\nThe viewing quality may be reduced for faster playback.\r\n\r\nInfo: When playback is stopped, the \"Still Frame Quality\"-Settings used.";
            Text[19] = "Optical Flow";
            Text[20] = "times slower";
            Text[21] = "Error";
            Text[22] = "File";
            Text[23] = "Show speed values";
            Text[24] = "Export Optimized Media";
            Text[25] = "Image";
            Text[26] = "Setup";
            Text[27] = "Save";
            Text[28] = "Use hardware acceleration on the graphics card";
            Text[29] = "Stabilize Video";
            Text[30] = "Playback Quality";
            Text[31] = "Show Product Logo";
            Text[32] = "Still Frame Quality";
            Text[33] = "Video";
            Text[34] = "Output Media-Bin";
            Text[35] = "High";
            Text[36] = "For performing the video stabilization the video must be analyzed first.";
            Text[37] = "Apply";
            Text[38] = "Select file";
            Text[39] = "Source Media";
            Text[40] = "Medium";
            Text[41] = "Speed";
            Text[42] = "Low";
            Text[43] = "Calculation method is automatically selected between fast and high quality";
            Text[44] = "Set render quality for exported files.\r\n\r\nThese settings only affect the calculation method of the exported file.";
            Text[45] = "Best";
            Text[46] = "The mode is shown in the work area in the timeline.";
            Text[47] = "Media Bin";
            Text[48] = "Rolling-Shutter Compensation";
            Text[49] = "Fastest";
            Text[50] = "Information";
            Text[51] = "Reset";
            Text[52] = "Optimized Media";
            Text[53] = "Status Display";
            Text[54] = "Selecting this option means the sub-frames of the work area\r\nwill be rendered using the Optical-Flow method.";
            Text[55] = "Click here to analyze the video";
            Text[56] = "recommended";
            Text[57] = "Edit duration";
            Text[58] = "Screen-Display Precision";
            Text[59] = "View Mode";
            // Slot 60 is the longest text in the table and contains escaped double quotes and
            // paragraph breaks made of doubled \r\n pairs; translations keep the same breaks so
            // that layout stays comparable.
            Text[60] = "The hardware acceleration (\"GPU\") of your graphics card is not available.\r\n\r\nIf the GPU is available, renderings can be performed more rapidly and therefore in considerably more detail. However, since the GPU is not available, calculations are slower, but are also mainly carried out less precise by the main processor (\"CPU\") of your computer.\r\n\r\nThe program can therefore be used by only using the CPU, but results are slower and somewhat limited in quality in the calculation.";
            Text[61] = "To be able to process this file, the 64-bit Version of the application is required.";
            Text[62] = "Original Speed";
            Text[63] = "Edit";
            Text[64] = "Export Media";
            Text[65] = "Activate";
            Text[66] = "Show only the changes.\r\nThe display disappears in scenes with original speed.";
            Text[67] = "Target Duration";
            Text[68] = "Selecting this option means the method to render the sub-frames\r\nof the work area is determined by the program automatically.";
            Text[69] = "Selecting this option means the sub-frames of the work area\r\nwill be rendered using the Frame-Blending method.";
            Text[70] = "View information about the speed in the video";
            Text[71] = "Speed Control Options";
            Text[72] = "Stabilization";
            Text[73] = "Compression Quality";
            Text[74] = "Good";
            Text[75] = "Set still image quality for preview within the program.\r\n\r\nA still image always appears even if playback has been stopped.";
            Text[76] = "Render Quality";
            Text[77] = "Display Options";
            Text[78] = "Calculation method for high quality";
            Text[79] = "Export";
            Text[80] = "Render the preview and play back using the external player";
            Text[81] = "The chosen trim-points be used.";
            Text[82] = "Settings";
            Text[83] = "Target Media";
            Text[84] = "Only 10 seconds of video may be exported in Demo Version.";

            // Returns a newly built array on each call; only TextArray keeps a reference to it, so
            // the caching lives there and not here.
            return Text;
        }
        /// <summary>
        /// German table, chosen whenever the language code is "de" in any letter case, whatever the
        /// country; for example "de" with "CH" gives "deCH", which misses the four compound tests
        /// and then matches "de".
        /// </summary>
        private static string[] CreateTextArray_de()
        {
            // Same 85-slot size as every other builder, so a getter reading slot 84 finds a value
            // here too.
            string[] Text = new string[85];
            Text[0] = "Notwendiger Audio/Video Codec ist nicht installiert.\r\nBitte OK klicken, um das empfohlene Codec-Paket zu installieren.";
            Text[1] = "Start";
            Text[2] = "Medien im schwarzen Bereich ablegen oder\r\nhier Klicken, um Medien zu öffnen";
            Text[3] = "Abbrechen";
            Text[4] = "Die ausgewählten Stabilisierungs-Optionen erfordern eine erneute Analyse des Videos.";
            Text[5] = "Quell-Laufzeit";
            Text[6] = "Schnelle Berechnungs-Methode";
            Text[7] = "Sek.";
            Text[8] = "Ok";
            Text[9] = "Löschen";
            Text[10] = "f/s";
            Text[11] = "Laufzeit";
            Text[12] = "Ziel-Medium Eingenschaften";
            Text[13] = "mal schneller";
            Text[14] = "Rate";
            Text[15] = "Zwischenbild-Modus";
            // This welcome text breaks its last sentence with an extra \r\n, giving one more line
            // than the English slot 16.
            Text[16] = "Willkommen zu Veltrano ReSpeedr.\r\n\r\nSie können Videos mit Zeitlupe- oder Zeitraffer-Effekten bestücken.\r\n\r\nEine kurze Bilderklärung zu den ersten Schritten öffnet sich durch\r\neinen Klick hier.";
            Text[17] = "Ordner wählen";
            Text[18] = "Wiedergabe-Qualität während der Bearbeitung festlegen.\r\nDie Betrachtungs-Qualität kann zur schnelleren Wiedergabe reduziert werden.\r\n\r\nInfo: Wird der Abspielvorgang gestoppt, werden die \"Standbild-Qualität\"-\r\nEinstellungen verwendet.";
            Text[19] = "Optical Flow";
            Text[20] = "mal langsamer";
            Text[21] = "Fehler";
            Text[22] = "Datei";
            Text[23] = "Geschwindigkeitswerte anzeigen";
            Text[24] = "Optimierte Medien exportieren";
            Text[25] = "Grafik";
            Text[26] = "Einrichten";
            Text[27] = "Speichern";
            Text[28] = "Hardwarebeschleunigung über die Grafikkarte verwenden";
            Text[29] = "Video stabilisieren";
            Text[30] = "Wiedergabe-Qualität";
            Text[31] = "Produkt-Logo anzeigen";
            Text[32] = "Standbild-Qualität";
            Text[33] = "Video";
            Text[34] = "Ausgabe Medienablage";
            Text[35] = "Hoch";
            Text[36] = "Zur Durchführung der Video-Stabilisierung muss das Video zuerst analysiert werden.";
            Text[37] = "Anwenden";
            Text[38] = "Datei wählen";
            Text[39] = "Quell-Medium";
            Text[40] = "Mittel";
            Text[41] = "Geschwindigkeit";
            Text[42] = "Niedrig";
            Text[43] = "Berechnungs-Methode wird automatisch zwischen schnell und hoher Qualität gewählt";
            Text[44] = "Qualität zur Berechnung der Media-Dateien festlegen.\r\n\r\nDiese Einstellungen beeinflussen nur die Berechnungsmethode der exportierten Datei.";
            Text[45] = "Beste";
            Text[46] = "Der Modus wird im Arbeitsbereich der Timeline angezeigt.";
            Text[47] = "Medienablage";
            Text[48] = "Rolling-Shutter Korrektur";
            Text[49] = "Schnellste";
            Text[50] = "Information";
            Text[51] = "Zurücksetzen";
            Text[52] = "Optimierte Medien";
            Text[53] = "Statusanzeige";
            Text[54] = "Ein Klick auf die Option legt für den Timeline-Arbeitsbereich fest,\r\ndass die Zwischenbilder durch Optical-Flow berechnet werden.";
            Text[55] = "Klicken Sie hier, um das Video zu analysieren";
            Text[56] = "empfohlen";
            Text[57] = "Laufzeit bearbeiten";
            Text[58] = "Genauigkeit der Bildschirm-Darstellung";
            Text[59] = "Ansicht";
            Text[60] = "Die Hardwarebeschleunigung (\"GPU\") Ihrer Grafikkarte steht nicht zur Verfügung.\r\n\r\nSteht die GPU zur Verfügung können Berechnungen schneller und somit deutlich detaillierter durchgeführt werden. Da die GPU aber nicht vorhanden ist, werden Berechnungen langsamer, aber vor allem auch weniger präzise mit dem Hauptprozessor (\"CPU\") Ihres Rechners durchgeführt.\r\n\r\nSomit kann mit alleiniger Nutzung der CPU das Programm zwar anwendet werden, aber die Ergebnisse sind in der Berechnung langsamer und in der Qualität etwas eingeschränkt.";
            Text[61] = "Für die Bearbeitung von Dateien mit diesem erhöhten Speicherbedarf muss die 64-Bit Programmversion verwendet werden.";
            Text[62] = "Originalgeschwindigkeit";
            Text[63] = "Bearbeiten";
            Text[64] = "Medium exportieren";
            Text[65] = "Aktivieren";
            Text[66] = "Nur die Änderungen anzeigen.\r\nDie Anzeige wird bei Szenen mit Originalgeschwindigkeit ausgeblendet.";
            Text[67] = "Ziel-Laufzeit";
            Text[68] = "Ein Klick auf die Option legt für den Timeline-Arbeitsbereich fest,\r\ndass die Zwischenbild-Methode vom Programm automatisch gewählt wird.";
            Text[69] = "Ein Klick auf die Option legt für den Timeline-Arbeitsbereich fest,\r\ndass die Zwischenbilder durch Überblenden der Einzelbilder berechnet werden.";
            Text[70] = "Information zur Geschwindigkeit im Video anzeigen";
            Text[71] = "Geschwindigkeitsbearbeitung";
            Text[72] = "Stabilisierung";
            Text[73] = "Kompressionsqualität";
            Text[74] = "Gute";
            Text[75] = "Qualität des Standbildes während der Bearbeitung festlegen.\r\n\r\nEin Standbild wird angezeigt, wenn die Wiedergabe nicht läuft.";
            Text[76] = "Berechnungs-Qualität";
            Text[77] = "Darstellung";
            Text[78] = "Berechnungs-Methode für hohe Qualität";
            Text[79] = "Export";
            Text[80] = "Vorschau berechnen und in einem externen Player wiedergeben";
            Text[81] = "Die festgelegten Trimm-Punkte werden berücksichtigt.";
            Text[82] = "Einstellungen";
            Text[83] = "Ziel-Medium";
            Text[84] = "Die Demoversion kann maximal 10 Sekunden Video exportieren.";

            // Hands the finished German array back to CreateTextArray, which returns it unchanged
            // to TextArray for caching.
            return Text;
        }
        /// <summary>
        /// Spanish table, used for language code "es" with any country, since no Spanish compound
        /// identifier is tested before the language-only branches.
        /// </summary>
        private static string[] CreateTextArray_es()
        {
            // 85 slots, indexed exactly like the English table: slot 3 is the cancel label, slot 7
            // the seconds unit and slot 10 the frame-rate unit.
            string[] Text = new string[85];
            Text[0] = "El códec de audio/vídeo requerido no está instalado.\r\nPor favor, haga clic en OK para instalar el paquete de códec recomendado.";
            Text[1] = "Iniciar";
            Text[2] = "Arrastre el archivo hasta el área negra o\r\nhaga clic aquí para abrirlo";
            Text[3] = "Cancelar";
            Text[4] = "Las opciones de estabilización seleccionadas requieren un nuevo análisis del vídeo.";
            Text[5] = "Duración de origen";
            Text[6] = "Método de cálculo rápido";
            Text[7] = "Seg.";
            Text[8] = "Ok";
            Text[9] = "Limpiar";
            Text[10] = "f/s";
            Text[11] = "Duración";
            Text[12] = "Configuración multimedia de destino";
            Text[13] = "veces más rápido";
            Text[14] = "Velocidad";
            Text[15] = "Modo submarco";
            Text[16] = "¡Bienvenido a Veltrano ReSpeedr!\r\n\r\nAhora puede añadir a sus vídeos apasionantes efectos de Cámara lenta o Lapso de tiempo!\r\n\r\nSe abrirá un breve tutorial de primeros pasos al hacer clic aquí.";
            Text[17] = "Seleccionar carpeta";
            Text[18] = "Ajusta la calidad de reproducción para la previsualización dentro del programa.\r\nLa calidad de visualizació podría reducirse para una reproducción más rápida.\r\n\r\nInformación: Cuando se detiene la reproducción, se usa la configuración \"Calidad de fotograma fijo\".";
            Text[19] = "Flujo óptico";
            Text[20] = "veces más lento";
            Text[21] = "Error";
            Text[22] = "Archivo";
            Text[23] = "Mostrar valores de velocidad";
            Text[24] = "Exportar archivo multimedia optimizado";
            Text[25] = "Imagen";
            Text[26] = "Configuración";
            Text[27] = "Guardar";
            Text[28] = "Use la aceleración de hardware en la tarjeta gráfica";
            Text[29] = "Estabilizar vídeo";
            Text[30] = "Calidad de reproducción";
            Text[31] = "Mostrar logotipo del producto";
            Text[32] = "Calidad de fotograma fijo";
            Text[33] = "Vídeo";
            Text[34] = "Carpeta de salida";
            Text[35] = "Alta";
            Text[36] = "Para realizar la estabilización de video, primero se tiene que analizar el video.";
            Text[37] = "Aplicar";
            Text[38] = "Seleccionar fichero";
            Text[39] = "Multimedia de origen";
            Text[40] = "Media";
            Text[41] = "Velocidad";
            Text[42] = "Baja";
            Text[43] = "El método de cálculo se selecciona automáticamente entre rápido y alta calidad";
            Text[44] = "Ajusta la calidad de procesamiento para los archivos exportados.\r\n\r\nEstos ajustes solo afectan al método de cálculo del archivo exportado.";
            Text[45] = "El mejor";
            Text[46] = "El modo se muestra en el área de trabajo en el control temporal.";
            Text[47] = "Biblioteca";
            Text[48] = "Corrección del efecto rolling-shutter";
            Text[49] = "El más rápido";
            Text[50] = "Información";
            Text[51] = "Restablecer";
            Text[52] = "Archivo optimizado";
            Text[53] = "Visualización de estado";
            Text[54] = "La selección de esta opción significa que los submarcos del área de trabajo\r\nse procesarán con el método de flujo óptico.";
            Text[55] = "Haga clic aquí para analizar el vídeo";
            Text[56] = "recomendado";
            Text[57] = "Editar duración";
            Text[58] = "Precisión de visualización de la pantalla";
            Text[59] = "Modo de visualización";
            Text[60] = "La aceleración de hardware (\"GPU\") de la tarjeta gráfica no está disponible.\r\n\r\nSi GPU está disponible, los procesamientos se pueden realizar con mayor rapidez y, en consecuencia, con mucho más detalle. Sin embargo, como GPU no está disponible, los cálculos son más lentos, pero también se llevan a cabo con menor precisión por parte del procesador principal (\"CPU\") del equipo.\r\n\r\nPor tanto, el programa puede usarse utilizando únicamente la CPU, pero los resultados son más lentos y presentan una calidad en los cálculos algo limitada.";
            Text[61] = "Para poder procesar este archivo, se requiere la versión de 64 bits de la aplicación.";
            Text[62] = "Velocidad original";
            Text[63] = "Editar";
            Text[64] = "Exportar archivo";
            Text[65] = "Activar";
            Text[66] = "Mostrar solo los cambios.\r\nLa pantalla desaparece en las escenas con velocidad original.";
            Text[67] = "Duración de destino";
            Text[68] = "La selección de esta opción significa que el método para procesar los\r\nsubmarcos del área de trabajo lo determina automáticamente el programa.";
            Text[69] = "La selección de esta opción significa que los submarcos del área de trabajo\r\nse procesarán con el método de mezcla de fotogramas.";
            Text[70] = "Ver información acerca de la velocidad en el vídeo";
            Text[71] = "Opciones de control de la velocidad";
            Text[72] = "Estabilización";
            Text[73] = "Calidad de compresión";
            Text[74] = "Bueno";
            Text[75] = "Ajusta la calidad de la imagen fija para la previsualización dentro del programa.\r\n\r\nUna imagen fija siempre aparece, aunque se haya detenido la reproducción.";
            Text[76] = "Calidad de procesamiento";
            Text[77] = "Opciones de visualización";
            Text[78] = "Método de cálculo para alta calidad";
            Text[79] = "Exportar";
            Text[80] = "Procesar la vista previa y reproducir mediante el reproductor externo";
            Text[81] = "Los puntos de recorte elegidos que se deben usar.";
            Text[82] = "Ajustes";
            Text[83] = "Multimedia de destino";
            Text[84] = "En la versión de prueba solo se pueden exportar 10 segundos de video.";

            // Returned once and then cached, so a Spanish user keeps these texts until the process
            // ends.
            return Text;
        }
        /// <summary>
        /// Dutch table, selected for language code "nl" in any case and with any country code.
        /// </summary>
        private static string[] CreateTextArray_nl()
        {
            // Allocated at the shared size of 85 so that every property index from 0 to 84 has a
            // slot.
            string[] Text = new string[85];
            Text[0] = "Vereiste audio/videocodec is niet geïnstalleerd\r\nKlik op OK om het aanbevolen codecpakket te installeren.";
            Text[1] = "Starten";
            Text[2] = "Plaats de media in het zwarte gebied of\r\nklik hier om de Media te openen";
            Text[3] = "Afbreken";
            Text[4] = "De gekozen stabilisatie-opties vereisen een nieuwe analyse van de video.";
            Text[5] = "Bronduur";
            Text[6] = "Snelle berekeningsmethode";
            Text[7] = "Sec.";
            Text[8] = "Ok";
            Text[9] = "Wissen";
            Text[10] = "f/s";
            Text[11] = "Duur";
            Text[12] = "Doelmedia-instellingen";
            Text[13] = "keer sneller";
            Text[14] = "Temp";
            Text[15] = "Subframemodus";
            Text[16] = "Welkom bij Veltrano ReSpeedr!\r\n\r\nU kunt nu de effecten Slowmotion of Time-Lapse toevoegen aan uw video's!\r\n\r\nAls u hier klikt, wordt de korte tutorial Eerste stappen geopend.";
            Text[17] = "Map selecteren";
            Text[18] = "De afspeelkwaliteit instellen voor weergave met het programma.\r\nBij snellere afspeelsnelheid kan de weergavekwaliteit worden beperkt.\r\n\r\nInfo: wanneer het afspelen wordt gestopt, worden de instellingen \"Stilstaande-framekwaliteit\" gebruikt.";
            Text[19] = "Optische flow";
            Text[20] = "keer langzamer";
            Text[21] = "Fout";
            Text[22] = "Bestand";
            Text[23] = "Snelheidswaarden tonen";
            Text[24] = "Geoptimaliseerde media exporteren";
            Text[25] = "Grafiek";
            Text[26] = "Installatie";
            Text[27] = "Opslaan";
            Text[28] = "Hardwareversnelling op videokaart gebruiken";
            Text[29] = "Video stabiliseren";
            Text[30] = "Afspeelkwaliteit";
            Text[31] = "Productlogo tonen";
            Text[32] = "Stilstaande-framekwaliteit";
            Text[33] = "Video";
            Text[34] = "Uitvoer mediaopslag";
            Text[35] = "Hoog";
            Text[36] = "Voor het uitvoeren van de videostabilisatie, moet de video eerst geanalyseerd worden.";
            Text[37] = "Toepassen";
            Text[38] = "File selecteren";
            Text[39] = "Bronmedia";
            Text[40] = "Midden";
            Text[41] = "Snelheid";
            Text[42] = "Laag";
            Text[43] = "Berekeningsmethode wordt automatisch geselecteerd tussen snelle en hoge kwaliteit";
            Text[44] = "Stel de renderkwaliteit in voor geëxporteerde bestanden.\r\n\r\nDeze instellingen zijn alleen van invloed op de berekeningsmethode van het geëxporteerde bestand.";
            Text[45] = "Beste";
            Text[46] = "Het modus wordt weergegeven in de tijdlijn van het werkgebied.";
            Text[47] = "Mediaopslag";
            Text[48] = "Rolling-Shutter compensatie";
            Text[49] = "Snelst";
            Text[50] = "Informatie";
            Text[51] = "Herstellen";
            Text[52] = "Geoptimaliseerde media";
            Text[53] = "Statusdisplay";
            Text[54] = "Door deze optie te selecteren, worden de subframes in het werkgebied\r\nweergegeven met de optische flow-methode.";
            Text[55] = "Klik hier om de video te analyseren";
            Text[56] = "aanbevolen";
            Text[57] = "Duur bewerken";
            Text[58] = "Schermdisplayprecisie";
            Text[59] = "Weergavemodus";
            Text[60] = "De hardwareversnelling (\"GPU\") van uw grafische kaart is niet beschikbaar.\r\n\r\nWanneer GPU beschikbaar is, kan de weergave sneller en daarmee gedetailleerde worden uitgevoerd. Omdat GPU niet beschikbaar is, worden berekeningen langzamer en minder precies door de hoofdprocessor (\"CPU\") van uw computer uitgevoerd.\r\n\r\nHet programma kan met de CPU worden gebruikt, maar de resultaten zijn langzamer en de berekeningskwaliteit is lager.";
            Text[61] = "Om dit bestand te verwerken, is een 64-bit-versie van de toepassing nodig.";
            Text[62] = "Originele snelheid";
            Text[63] = "Bewerken";
            Text[64] = "Media exporteren";
            Text[65] = "Activeren";
            Text[66] = "Alleen wijzigingen tonen.\r\nDe weergave verdwijnt in scènes met originele snelheid.";
            Text[67] = "Doelduur";
            Text[68] = "Door deze optie te selecteren, wordt de weergavemethode van de subframes\r\nin het werkgebied automatisch bepaald door het programma.";
            Text[69] = "Door deze optie te selecteren, worden de subframes in het werkgebied\r\nweergegeven met de Frame-Blending-methode.";
            Text[70] = "Informatie over de videosnelheid bekijken";
            Text[71] = "Snelheidsregelingsopties";
            Text[72] = "Stabilisatie";
            Text[73] = "Compressiekwaliteit";
            Text[74] = "Goed";
            Text[75] = "Stel de stilstaand beeld-kwaliteit in voor de voorbeeldweergave in het programma.\r\n\r\nEen stilstaand beeld verschijnt ook wanneer het afspelen wordt gestopt.";
            Text[76] = "Renderkwaliteit";
            Text[77] = "Weergave-opties";
            Text[78] = "Berekeningsmethode voor hoge kwaliteit";
            Text[79] = "Exporteren";
            Text[80] = "Voorbeeldweergave weergeven en afspelen met externe speler";
            Text[81] = "De te gebruiken trimming-punten.";
            Text[82] = "Instellingen";
            Text[83] = "Doelmedia";
            Text[84] = "Slechts 10 seconden video kunnen geëxporteerd worden naar de demoversie.";

            // End of the Dutch builder; the array goes back to CreateTextArray as built.
            return Text;
        }
        /// <summary>
        /// Polish table, picked for language code "pl" with any country.
        /// </summary>
        private static string[] CreateTextArray_pl()
        {
            // 85 slots, the same count as the other builders; the slot meaning is set by the
            // getters' fixed indexes, not by the text placed in each slot.
            string[] Text = new string[85];
            Text[0] = "Wymagany kodek audio/video nie jest zainstalowany.\r\nNaciśnij OK, aby zainstalować wymagany pakiet kodeków.";
            Text[1] = "Start";
            Text[2] = "Upuść media na czarny obszar\r\nlub kliknij tutaj, aby otworzyć media";
            Text[3] = "Anuluj";
            Text[4] = "Wybrane opcje stabilizacji wymagają ponownej analizy pliku video.";
            Text[5] = "Source Duration";
            Text[6] = "Fast calculation method";
            Text[7] = "Sek.";
            Text[8] = "OK";
            Text[9] = "Wyczyść";
            // The frame-rate unit in slot 10 differs per table: "f/s" in most, "k/s" here, "i/s"
            // in French, "q/s" in Brazilian Portuguese and "帧/秒" in simplified Chinese.
            Text[10] = "k/s";
            Text[11] = "Czas trwania";
            Text[12] = "Target Media Settings";
            Text[13] = "times faster";
            Text[14] = "Ilośc klatek";
            Text[15] = "Sub-Frame Mode";
            Text[16] = "Welcome to Veltrano ReSpeedr!\r\n\r\nNow you can add stunning Slow-Motion or Time-Lapse effects to your videos!\r\n\r\nA short First-Steps tutorial opens when you click here.";
            Text[17] = "Select folder";
            Text[18] = "Set playback quality for previewing within the program.\r\nThe viewing quality may be reduced for faster playback.\r\n\r\nInfo: When playback is stopped, the \"Still Frame Quality\"-Settings used.";
            Text[19] = "Optical Flow";
            Text[20] = "times slower";
            Text[21] = "Błąd";
            Text[22] = "Plik";
            Text[23] = "Show speed values";
            Text[24] = "Eksport zoptymalizowanych multimediów";
            Text[25] = "Image";
            Text[26] = "Instalacja";
            Text[27] = "Zapisz";
            Text[28] = "Use hardware acceleration on the graphics card";
            Text[29] = "Stabilizuj wideo";
            Text[30] = "Playback Quality";
            Text[31] = "Show Product Logo";
            Text[32] = "Still Frame Quality";
            Text[33] = "Video";
            Text[34] = "Kosz mediów wyjściowych";
            Text[35] = "Wysoka";
            Text[36] = "Aby przeprowadzić stabilizację video, najpierw należy dokonać analizy video.";
            Text[37] = "Apply";
            Text[38] = "Select file";
            Text[39] = "Source Media";
            Text[40] = "średnia";
            Text[41] = "Speed";
            Text[42] = "niska";
            Text[43] = "Calculation method is automatically selected between fast and high quality";
            Text[44] = "Set render quality for exported files.\r\n\r\nThese settings only affect the calculation method of the exported file.";
            Text[45] = "Best";
            Text[46] = "The mode is shown in the work area in the timeline.";
            Text[47] = "Kosz z mediami";
            Text[48] = "Korekta rotacji przesłony";
            Text[49] = "Fastest";
            Text[50] = "Informacje";
            Text[51] = "Resetuj";
            Text[52] = "Zoptymalizowane multimedia";
            Text[53] = "Status Display";
            Text[54] = "Selecting this option means the sub-frames of the work area\r\nwill be rendered using the Optical-Flow method.";
            Text[55] = "Kliknij tutaj, aby zanalizować video";
            Text[56] = "zalecane";
            Text[57] = "Edit duration";
            Text[58] = "Screen-Display Precision";
            Text[59] = "Zobacz tryb";
            Text[60] = "The hardware acceleration (\"GPU\") of your graphics card is not available.\r\n\r\nIf the GPU is available, renderings can be performed more rapidly and therefore in considerably more detail. However, since the GPU is not available, calculations are slower, but are also mainly carried out less precise by the main processor (\"CPU\") of your computer.\r\n\r\nThe program can therefore be used by only using the CPU, but results are slower and somewhat limited in quality in the calculation.";
            Text[61] = "To be able to process this file, the 64-bit Version of the application is required.";
            Text[62] = "Original Speed";
            Text[63] = "Edycja";
            Text[64] = "Eksportuj media";
            Text[65] = "Activate";
            Text[66] = "Show only the changes.\r\nThe display disappears in scenes with original speed.";
            Text[67] = "Target Duration";
            Text[68] = "Selecting this option means the method to render the sub-frames\r\nof the work area is determined by the program automatically.";
            Text[69] = "Selecting this option means the sub-frames of the work area\r\nwill be rendered using the Frame-Blending method.";
            Text[70] = "View information about the speed in the video";
            Text[71] = "Speed Control Options";
            Text[72] = "Stabilizacja";
            Text[73] = "Compression Quality";
            Text[74] = "Good";
            Text[75] = "Set still image quality for preview within the program.\r\n\r\nA still image always appears even if playback has been stopped.";
            Text[76] = "Render Quality";
            Text[77] = "Display Options";
            Text[78] = "Calculation method for high quality";
            Text[79] = "Eksport";
            Text[80] = "Render the preview and play back using the external player";
            Text[81] = "The chosen trim-points be used.";
            Text[82] = "Ustawienia";
            Text[83] = "Target Media";
            Text[84] = "W wersji demo można eksportować tylko 10 sekundy pliku video.";

            // Returns the Polish array for caching by TextArray.
            return Text;
        }
        /// <summary>
        /// French table, chosen for language code "fr" with any country, for example "fr" with "CA"
        /// giving "frCA".
        /// </summary>
        private static string[] CreateTextArray_fr()
        {
            // Shared 85-slot size; keep it in step with the other builders when adding messages.
            string[] Text = new string[85];
            Text[0] = "Codec audio/vidéo requis n’est pas installé.\r\nCliquez sur OK pour installer le codec package recommandé.";
            Text[1] = "Démarrer";
            Text[2] = "Déposez le média dans la section noire ou\r\ncliquez ici pour ouvrir le média";
            Text[3] = "Annuler";
            Text[4] = "Les options de stabilisation choisies requièrent une nouvelle analyse de la vidéo.";
            Text[5] = "Durée de la source";
            Text[6] = "Méthode de calcul rapide";
            Text[7] = "Sec.";
            Text[8] = "Ok";
            Text[9] = "Supprimer";
            Text[10] = "i/s";
            Text[11] = "Durée";
            Text[12] = "Paramètres multimédias cibles";
            Text[13] = "fois plus rapide";
            Text[14] = "Taux";
            Text[15] = "Mode Image secondaire";
            Text[16] = "Bienvenue dans Veltrano ReSpeedr !\r\n\r\nVous pouvez désormais ajouter des effets de ralenti et d'accéléré étonnants à vos vidéos !\r\n\r\nUn petit didacticiel Premiers pas s'ouvre lorsque vous cliquez ici.";
            Text[17] = "Selection répertoire";
            // French slots use « » guillemets around quoted names where other tables use escaped
            // double quotes, so no escaping is needed in this string.
            Text[18] = "Réglez la qualité de lecture pour l'aperçu dans le programme.\r\nIl est possible que la qualité d'affichage soit réduite pour une lecture plus rapide.\r\n\r\nInformations : lorsque la lecture est arrêtée, les paramètres « Qualité d'image fixe » sont utilisés.";
            Text[19] = "Débit optique";
            Text[20] = "fois plus lent";
            Text[21] = "Erreur";
            Text[22] = "Fichier";
            Text[23] = "Afficher les valeurs de la vitesse";
            Text[24] = "Exporter le fichier multimédia optimisé";
            Text[25] = "Image";
            Text[26] = "Paramétrage";
            Text[27] = "Sauvegarder";
            Text[28] = "Utiliser l'accélération matérielle de la cartographie";
            Text[29] = "Stabiliser la vidéo";
            Text[30] = "Qualité de lecture";
            Text[31] = "Afficher le logo du produit";
            Text[32] = "Qualité d'image fixe";
            Text[33] = "Vidéo";
            Text[34] = "Output dossier médias";
            Text[35] = "Elevée";
            Text[36] = "Pour réaliser la stabilisation vidéo, il faut d’abord analyser la vidéo.";
            Text[37] = "Appliquer";
            Text[38] = "Sélection fichier";
            Text[39] = "Support source";
            Text[40] = "Moyenne";
            Text[41] = "Vitesse";
            Text[42] = "Faible";
            Text[43] = "La méthode de calcul est automatiquement sélectionnée entre rapide et haute qualité.";
            Text[44] = "Configurez la qualité du rendu pour les fichiers exportés.\r\n\r\nCes paramètres n'affectent que la méthode de calcul du fichier exporté.";
            Text[45] = "Meilleure";
            Text[46] = "Le mode est affiché dans la zone de travail de la chronologie.";
            Text[47] = "Dossier médias";
            Text[48] = "Correction rolling-shutter";
            Text[49] = "Le plus rapide";
            Text[50] = "Information";
            Text[51] = "Réinitialiser";
            Text[52] = "Fichier multimédia optimisé";
            Text[53] = "Affichage de l'état";
            Text[54] = "La sélection de cette option signifie que les images secondaires de la zone de travail\r\nseront rendues à l'aide de la méthode Débit optique.";
            Text[55] = "Cliquez ici pour analyser la vidéo";
            Text[56] = "recommandé";
            Text[57] = "Modifier la durée";
            Text[58] = "Précision de l'affichage à l'écran";
            Text[59] = "Mode de vue";
            Text[60] = "L'accélération matérielle (« GPU ») de votre carte graphique n'est pas disponible.\r\n\r\nSi le GPU est disponible, les rendus peuvent être exécutés plus rapidement et donc avec beaucoup plus de détails. Toutefois, comme le GPU n'est pas disponible, les calculs sont plus lents, mais sont également effectués avec moins de précision par le processeur principal (« CPU ») de votre ordinateur.\r\n\r\nLe programme peut donc être utilisé uniquement avec le CPU, mais les résultats sont plus lents et légèrement limités au niveau de la qualité dans le calcul.";
            Text[61] = "Pour traiter ce fichier, la version 64 bits de l'application est requise.";
            Text[62] = "Vitesse d'origine";
            Text[63] = "Editer";
            Text[64] = "Exporter médias";
            Text[65] = "Activer";
            Text[66] = "Afficher uniquement les modifications.\r\nL'affichage disparaît dans les scènes de vitesse originale.";
            Text[67] = "Durée de la cible";
            Text[68] = "La sélection de cette option signifie que la méthode de rendu des images secondaires\r\nde la zone de travail est déterminée automatiquement par le programme.";
            Text[69] = "La sélection de cette option signifie que les images secondaires de la zone de travail\r\nseront rendues à l'aide de la méthode Mélange d'images.";
            Text[70] = "Afficher des informations relatives à la vitesse dans la vidéo";
            Text[71] = "Options de commande de la vitesse";
            Text[72] = "Stabilisation";
            Text[73] = "Qualité de la compression";
            Text[74] = "Bonne";
            Text[75] = "Réglez la qualité d'image fixe pour un aperçu dans le programme.\r\n\r\nUne image fixe s'affiche toujours, même si la lecture est arrêtée.";
            Text[76] = "Qualité du rendu";
            Text[77] = "Options d'affichage";
            Text[78] = "Méthode de calcul pour haute qualité";
            Text[79] = "Exporter";
            Text[80] = "Rendre l'aperçu et la lecture à l'aide du lecteur externe";
            Text[81] = "Les points de découpe choisie sont utilisés.";
            Text[82] = "Paramètres";
            Text[83] = "Support cible";
            Text[84] = "Seules 10 secondes de la vidéo peuvent être exportées dans la version démo.";

            // Returns the French array unchanged.
            return Text;
        }
        /// <summary>
        /// Italian table, selected for language code "it" whatever the country code.
        /// </summary>
        private static string[] CreateTextArray_it()
        {
            // 85 slots matching the getter indexes 0 through 84.
            string[] Text = new string[85];
            Text[0] = "I codec audio/video necessari non sono installati.\r\nClicca OK per installare il pacchetto di codec raccomandato.";
            Text[1] = "Avvio";
            Text[2] = "Trascina il file multimediale nell'area nera o\r\nclicca qui per aprirlo";
            Text[3] = "Annulla";
            Text[4] = "L'opzione di stabilizzazione scelta necessita di una nuova analisi del video.";
            Text[5] = "Durata sorgente";
            Text[6] = "Metodo di calcolo veloce";
            Text[7] = "Sec.";
            Text[8] = "Ok";
            Text[9] = "Pulisci";
            Text[10] = "f/s";
            Text[11] = "Durata";
            Text[12] = "Impostazioni media destinazione";
            Text[13] = "tempi più veloci";
            Text[14] = "Percentuale";
            Text[15] = "Modalità fotogramma secondario";
            Text[16] = "Benvenuto su Veltrano ReSpeedr!\r\n\r\nAdesso potrai aggiungere straordinari effetti di rallentamento e time-lapse ai tuoi video!\r\n\r\nFacendo clic qui, verrà aperto un breve tutorial sui Primi passi da effettuare.";
            Text[17] = "Seleziona cartella";
            Text[18] = "Imposta la qualità di riprodozione per l'anteprima nel programma.\r\nLa qualità della visualizzazione potrebbe risultare ridotta dalla maggiore velocità di riproduzione.\r\n\r\nInfo: quando la riproduzione viene fermata, sono utilizzare le impostazioni \"Modalità fotogramma fisso\".";
            Text[19] = "Flusso ottico";
            Text[20] = "tempi più lenti";
            Text[21] = "Errore";
            Text[22] = "File";
            Text[23] = "Mostrare valori di velocità";
            Text[24] = "Esporta media ottimizzato";
            Text[25] = "Grafica";
            Text[26] = "Impostazioni";
            Text[27] = "Salva";
            Text[28] = "Utilizzare l'accelerazione hardware sulla scheda grafica";
            Text[29] = "Stabilizza video";
            Text[30] = "Qualità riproduzione";
            Text[31] = "Mostrare il logo del prodotto";
            Text[32] = "Modalità fotogramma fisso";
            Text[33] = "Video";
            Text[34] = "Cart file multimed elab";
            Text[35] = "Alto";
            Text[36] = "Per eseguire la stabilizzazione il video deve essere prima analizzato.";
            Text[37] = "Applicare";
            Text[38] = "Seleziona file";
            Text[39] = "Media sorgente";
            Text[40] = "Media";
            Text[41] = "Velocità";
            Text[42] = "Scarso";
            Text[43] = "Il metodo di calcolo viene selezionato automaticamente tra qualità elevata e veloce";
            Text[44] = "Impostare la qualità di rendering per i file esportati.\r\n\r\nQueste impostazioni influiscono soltanto sul metodo di calcolo del file esportato.";
            Text[45] = "Meglio";
            Text[46] = "La modalità viene mostrata nell'area di lavoro nella timeline.";
            Text[47] = "Cart multimed";
            Text[48] = "Compensazione rolling-shutter";
            Text[49] = "Più veloce";
            Text[50] = "Informazioni";
            Text[51] = "Reimposta";
            Text[52] = "Media ottimizzato";
            Text[53] = "Visualizzazione stato";
            Text[54] = "La selezione di quest'opzione indica che i fotogrammi secondari dell'area di lavoro\r\nsaranno sottoposti a rendering mediante il metodo del flusso ottico.";
            Text[55] = "Clicca qui per analizzare il video";
            Text[56] = "consigliato";
            Text[57] = "Durata modifica";
            Text[58] = "Previsione visualizzazione schermata";
            Text[59] = "Modalità vista";
            Text[60] = "L'accelerazione dell'hardware (\"GPU\") della scheda grafica non è disponibile.\r\n\r\nSe la GPU è disponibile, i rendering possono essere eseguiti più rapidamente e, quindi, con maggiori dettagli. Tuttavia, dal momento che la GPU non è disponibile, i calcoli sono più lenti, ma sono anche eseguiti principalmente in modo meno preciso dal processore principale (\"CPU\") del computer.\r\n\r\nIl programma può pertanto essere usato solo utilizzando la CPU, ma i risultati sono più lenti e in un certo modo di qualità limitata nel calcolo.";
            Text[61] = "Per potere elaborare questo file, è richiesta la versione a 64 bit dell'applicazione.";
            Text[62] = "Velocità originale";
            Text[63] = "Modifica";
            Text[64] = "Esporta file multimed.";
            Text[65] = "Attivare";
            Text[66] = "Mostrare solo le modifiche.\r\nLa visualizzazione scompare nelle scene con la velocità originale.";
            Text[67] = "Durata destinazione";
            Text[68] = "La selezione di quest'opzione indica il metodo di rendering dei fotogrammi secondari\r\nIn quest'area, la modalità del fotogramma secondario viene determinata automaticamente.";
            Text[69] = "La selezione di quest'opzione indica che i fotogrammi secondari dell'area di lavoro\r\nsaranno sottoposti a rendering mediante il metodo di sfumatura del fotogramma.";
            Text[70] = "Visualizzare informazioni sulla velocità nel video";
            Text[71] = "Opzioni di controllo della velocità";
            Text[72] = "Stabilizzazione";
            Text[73] = "Qualità compressione";
            Text[74] = "Buona";
            Text[75] = "Imposta la qualità dell'immagine fissa per l'anteprima nel programma.\r\n\r\nUn'immagine fissa appare sempre, anche se la riproduzione è stata arrestata.";
            Text[76] = "Qualità rendering";
            Text[77] = "Opzioni di visualizzazione";
            Text[78] = "Metodo di calcolo per qualità elevata";
            Text[79] = "Esporta";
            Text[80] = "Eseguire il rendering e la riproduzione utilizzando il lettore esterno";
            Text[81] = "Vengono utilizzati i punti di troncamento scelti.";
            Text[82] = "Impostazioni";
            Text[83] = "Media destinazione";
            Text[84] = "Nella versione Demo possono essere esportati solo 10 secondi di video.";

            // Italian array handed back to CreateTextArray.
            return Text;
        }
        /// <summary>
        /// European Portuguese table, reached for language code "pt" with any country except "BR",
        /// because "ptbr" is caught earlier; for example "pt" with "PT" gives "ptPT", misses the
        /// compound tests and lands here.
        /// </summary>
        private static string[] CreateTextArray_pt()
        {
            // 85 slots, as in every other builder.
            string[] Text = new string[85];
            Text[0] = "O vídeo/áudio codec pretendido não está instalado.\r\nPor favor clique OK para instalar o codec pack recomendado.";
            Text[1] = "Começar";
            Text[2] = "Soltar Multimédia na zona negra ou\r\nclicar aqui para abrir Multimédia";
            Text[3] = "Cancelar";
            Text[4] = "A opção de estabilização escolhida exige uma reanálise do vídeo.";
            Text[5] = "Source Duration";
            Text[6] = "Fast calculation method";
            Text[7] = "Seg.";
            Text[8] = "OK";
            Text[9] = "Limpar";
            Text[10] = "f/s";
            Text[11] = "Duração";
            Text[12] = "Target Media Settings";
            Text[13] = "times faster";
            Text[14] = "Cadência";
            Text[15] = "Sub-Frame Mode";
            Text[16] = "Welcome to Veltrano ReSpeedr!\r\n\r\nNow you can add stunning Slow-Motion or Time-Lapse effects to your videos!\r\n\r\nA short First-Steps tutorial opens when you click here.";
            Text[17] = "Select folder";
            Text[18] = "Set playback quality for previewing within the program.\r\nThe viewing quality may be reduced for faster playback.\r\n\r\nInfo: When playback is stopped, the \"Still Frame Quality\"-Settings used.";
            Text[19] = "Optical Flow";
            Text[20] = "times slower";
            Text[21] = "Erro";
            Text[22] = "Ficheiro";
            Text[23] = "Show speed values";
            Text[24] = "Exportar Conteúdo Multimédia Otimizado";
            Text[25] = "Image";
            Text[26] = "Configurações";
            Text[27] = "Guardar";
            Text[28] = "Use hardware acceleration on the graphics card";
            Text[29] = "Estabilizar Vídeo";
            Text[30] = "Playback Quality";
            Text[31] = "Show Product Logo";
            Text[32] = "Still Frame Quality";
            Text[33] = "Vídeo";
            Text[34] = "Saída de Ficheiros Multimédia";
            Text[35] = "Alto";
            Text[36] = "Para realizar a estabilização do vídeo, o vídeo deverá ser primeiro analisado.";
            Text[37] = "Apply";
            Text[38] = "Select file";
            Text[39] = "Source Media";
            Text[40] = "Médio";
            Text[41] = "Speed";
            Text[42] = "Baixo";
            Text[43] = "Calculation method is automatically selected between fast and high quality";
            Text[44] = "Set render quality for exported files.\r\n\r\nThese settings only affect the calculation method of the exported file.";
            Text[45] = "Best";
            Text[46] = "The mode is shown in the work area in the timeline.";
            Text[47] = "Pasta Multimédia";
            Text[48] = "Compensação do obturador de rolamento";
            Text[49] = "Fastest";
            Text[50] = "Informação";
            Text[51] = "Repor";
            Text[52] = "Conteúdo Multimédia Otimizado";
            Text[53] = "Status Display";
            Text[54] = "Selecting this option means the sub-frames of the work area\r\nwill be rendered using the Optical-Flow method.";
            Text[55] = "Clique aqui para analisar o vídeo";
            Text[56] = "recomendado";
            Text[57] = "Edit duration";
            Text[58] = "Screen-Display Precision";
            Text[59] = "Ver Modo";
            Text[60] = "The hardware acceleration (\"GPU\") of your graphics card is not available.\r\n\r\nIf the GPU is available, renderings can be performed more rapidly and therefore in considerably more detail. However, since the GPU is not available, calculations are slower, but are also mainly carried out less precise by the main processor (\"CPU\") of your computer.\r\n\r\nThe program can therefore be used by only using the CPU, but results are slower and somewhat limited in quality in the calculation.";
            Text[61] = "To be able to process this file, the 64-bit Version of the application is required.";
            Text[62] = "Original Speed";
            Text[63] = "Editar";
            Text[64] = "Exportar Ficheiro Multimédia";
            Text[65] = "Activate";
            Text[66] = "Show only the changes.\r\nThe display disappears in scenes with original speed.";
            Text[67] = "Target Duration";
            Text[68] = "Selecting this option means the method to render the sub-frames\r\nof the work area is determined by the program automatically.";
            Text[69] = "Selecting this option means the sub-frames of the work area\r\nwill be rendered using the Frame-Blending method.";
            Text[70] = "View information about the speed in the video";
            Text[71] = "Speed Control Options";
            Text[72] = "Estabilização";
            Text[73] = "Compression Quality";
            Text[74] = "Good";
            Text[75] = "Set still image quality for preview within the program.\r\n\r\nA still image always appears even if playback has been stopped.";
            Text[76] = "Render Quality";
            Text[77] = "Display Options";
            Text[78] = "Calculation method for high quality";
            Text[79] = "Exportar";
            Text[80] = "Render the preview and play back using the external player";
            Text[81] = "The chosen trim-points be used.";
            Text[82] = "Definições";
            Text[83] = "Target Media";
            Text[84] = "Apenas 10 segundos de vídeo podem ser exportados na versão Demo.";

            // Returns the Portuguese array for caching.
            return Text;
        }
        /// <summary>
        /// Japanese table, chosen for language code "ja" with any country, such as "jaJP".
        /// </summary>
        private static string[] CreateTextArray_ja()
        {
            // Same 85-slot layout; slot 7 here is "秒" and slot 8 keeps "OK".
            string[] Text = new string[85];
            Text[0] = "必要なオーディオ/ビデオコーデックがインストールされていません。\r\nOKをクリックし、推奨コーデックパッケージをインストールしてください。";
            Text[1] = "開始";
            Text[2] = "メディアを黒いエリアにドロップまたは\r\nここをクリックしてメディアを開く";
            Text[3] = "キャンセル";
            Text[4] = "選択されたスタビライズオプションはビデオの再解析が必要です。";
            Text[5] = "ソースデュレーション";
            Text[6] = "高速アルゴリズム";
            Text[7] = "秒";
            Text[8] = "OK";
            Text[9] = "クリア";
            Text[10] = "f/s";
            Text[11] = "長さ";
            Text[12] = "ターゲットメディア設定";
            Text[13] = "倍速";
            Text[14] = "フレームレート";
            Text[15] = "サブフレームモード";
            Text[16] = "Welcome to Veltrano ReSpeedr!\r\n\r\nあなたのビデオに魅力的なスローモションやタイムラプスエフェクトを！\r\n\r\nここをクリックすると最初のステップのチュートリアルが開きます。";
            Text[17] = "フォルダーを選択";
            Text[18] = "アプリケーション内プレビューの再生品質を設定します。\r\n高速再生にすると品質が低下することがあります。\r\n\r\n注：再生が停止された場合は「静止フレーム品質」設定が使用されます。";
            Text[19] = "オプティカルフロー";
            Text[20] = "倍スロー";
            Text[21] = "エラー";
            Text[22] = "ファイル";
            Text[23] = "速度を表示";
            Text[24] = "最適化したメディアのエクスポート";
            Text[25] = "画像";
            Text[26] = "セットアップ";
            Text[27] = "保存";
            Text[28] = "グラフィックカードのハードウェアアクセラレーションを使用";
            Text[29] = "ビデオをスタビライズ";
            Text[30] = "再生品質";
            Text[31] = "プロダクトロゴを表示";
            Text[32] = "静止フレーム品質";
            Text[33] = "ビデオ";
            Text[34] = "Media-Binを出力";
            Text[35] = "高品質";
            Text[36] = "ビデオのスタビライズを行うには、最初に解析が必要です。";
            Text[37] = "適用";
            Text[38] = "ファイルを選択";
            Text[39] = "ソースメディア";
            Text[40] = "標準";
            Text[41] = "速度";
            Text[42] = "低品質";
            Text[43] = "計算アルゴリズムは高速から高品質の間で自動的に選択されます。";
            Text[44] = "エクスポートファイルのレンダリング品質を設定します。\r\n\r\nこれらの設定はエクスポートファイルの計算アルゴリズムにのみ影響します。";
            Text[45] = "最良";
            Text[46] = "モードはタイムラインのワークエリアに表示されます。";
            Text[47] = "Media Bin";
            Text[48] = "ローリングシャッター補正";
            Text[49] = "最速";
            Text[50] = "インフォメーション";
            Text[51] = "リセット";
            Text[52] = "最適化したメディア";
            Text[53] = "ステータス表示";
            Text[54] = "このオプションを選択するとオプティカルフローアルゴリズム使用時にワークエリアのサブフレームがレンダーされます。";
            Text[55] = "ここをクリックしてビデオを解析";
            Text[56] = "推奨";
            Text[57] = "デュレーションを編集";
            Text[58] = "画面表示精度";
            Text[59] = "表示モード";
            Text[60] = "グラフィックカードのハードウェアアクセラレーション（GPU）がご利用いただけません。\r\n\r\nGPUが使用可能の場合はレンダリングがさらに速く詳細に実行されますが、GPUがご利用いただけない場合はメインプロセッサ（CPU）により実行され計算は遅く若干精度が落ちることがあります。\r\n\r\nしたがってプログラムはCPUのみにより実行され、結果は遅く計算品質が多少制限されます。";
            Text[61] = "このファイルを処理するには、64bitバージョンアプリケーションが必要です。";
            Text[62] = "元の速度";
            Text[63] = "編集";
            Text[64] = "メディアをエクスポート";
            Text[65] = "アクティベート";
            Text[66] = "変更のみ表示\r\n元の速度のシーンは非表示になります。";
            Text[67] = "ターゲットデュレーション";
            Text[68] = "このオプションを選択するとワークエリアのサブフレームをレンダリングするアルゴリズムがアプリケーションによって自動的に決定されます。";
            Text[69] = "このオプションを選択するとフレームブレンドアルゴリズム使用時にワークエリアのサブフレームがレンダーされます。";
            Text[70] = "ビデオの速度情報を見る";
            Text[71] = "速度コントロールオプション";
            Text[72] = "スタビライズ";
            Text[73] = "圧縮品質";
            Text[74] = "良";
            Text[75] = "アプリケーション内プレビューの静止画品質を設定します。\r\n\r\n再生が停止しても静止画は常に表示されます。";
            Text[76] = "レンダリング品質";
            Text[77] = "表示オプション";
            Text[78] = "高品質計算アルゴリズム";
            Text[79] = "エクスポート";
            Text[80] = "プレビューをレンダリングし外部プレーヤーを使って再生";
            Text[81] = "選択されたトリムポイントが使用されます。";
            Text[82] = "設定";
            Text[83] = "ターゲットメディア";
            Text[84] = "デモバージョンではビデオは10秒だけエクスポートされます。";

            // Returns the Japanese array unchanged.
            return Text;
        }
        /// <summary>
        /// Simplified Chinese table, reached two ways: the exact "zhcn" identifier, or the plain
        /// "zh" language branch for any other Chinese country code except "TW". For example "zh"
        /// with "HK" gives "zhHK", misses both Chinese compound tests and falls to the "zh" branch
        /// that calls this builder.
        /// </summary>
        private static string[] CreateTextArray_zhcn()
        {
            // 85 slots, the same count the getters expect.
            string[] Text = new string[85];
            Text[0] = "未安装所需的音频/视频解码器。\r\n请单击“确定”安装推荐的解码包。";
            Text[1] = "开始";
            Text[2] = "将媒体拖至黑色区域或\r\n单击此处打开媒体";
            Text[3] = "取消";
            Text[4] = "所选稳定选项需要对视频进行重新分析。";
            Text[5] = "源持续时间";
            Text[6] = "快速计算方法";
            Text[7] = "秒";
            Text[8] = "确定";
            Text[9] = "清除";
            // Slot 10 uses a native unit string here instead of the "f/s" found in most tables.
            Text[10] = "帧/秒";
            Text[11] = "时长";
            Text[12] = "目标媒体设置";
            Text[13] = "倍快";
            Text[14] = "帧率";
            Text[15] = "子帧模式";
            Text[16] = "欢迎使用 Veltrano ReSpeedr！\r\n\r\n现在您可以在视频中添加炫目的慢动作或延时效果！\r\n\r\n单击此处打开简短的第一步教程。";
            Text[17] = "选择文件夹";
            Text[18] = "设置在程序中预览的播放质量。\r\n可以降低观看质量来提高播放速度。\r\n\r\n信息： 播放停止时，会使用“静态帧质量”设置。";
            Text[19] = "光流";
            Text[20] = "倍慢";
            Text[21] = "错误";
            Text[22] = "文件";
            Text[23] = "显示速度值";
            Text[24] = "导出已优化媒体";
            Text[25] = "图像";
            Text[26] = "设置";
            Text[27] = "保存";
            Text[28] = "使用显卡的硬件加速功能";
            Text[29] = "稳定视频";
            Text[30] = "播放质量";
            Text[31] = "显示产品标识";
            Text[32] = "静态帧质量";
            Text[33] = "视频";
            Text[34] = "输出媒体库";
            Text[35] = "高";
            Text[36] = "为实现视频稳定，必须先对视频进行分析。";
            Text[37] = "应用";
            Text[38] = "选择文件";
            Text[39] = "源媒体";
            Text[40] = "中";
            Text[41] = "速度";
            Text[42] = "低";
            Text[43] = "计算方法会在快速和高质量之间自动选择";
            Text[44] = "为导出文件选择渲染质量。\r\n\r\n这些设置仅影响导出文件的计算方法。";
            Text[45] = "最佳";
            Text[46] = "此模式显示在时间线的工作区域中。";
            Text[47] = "媒体库";
            Text[48] = "滚动快门补偿";
            Text[49] = "最快";
            Text[50] = "信息";
            Text[51] = "重置";
            Text[52] = "优化媒体";
            Text[53] = "状态显示";
            Text[54] = "选择此选项意味着工作区域的子帧\r\n将使用光流法进行渲染。";
            Text[55] = "单击此处分析视频";
            Text[56] = "建议";
            Text[57] = "编辑持续时间";
            Text[58] = "屏幕显示精度";
            Text[59] = "视图模式";
            Text[60] = "显卡的硬件加速 (\"GPU\") 不可用。\r\n\r\n如果 GPU 可用，可以更快渲染且画面的细节更丰富。 但是，因为 GPU 不可用，计算会变慢，而且主要由计算机的主处理器 (\"CPU\") 完成，结果会不太准确。\r\n\r\n所以说只通过 CPU 来使用程序是可以的，但是这样会导致计算结果比较慢而且计算质量不高。";
            Text[61] = "要处理此文件，需要安装 64 位版本的应用程序。";
            Text[62] = "原始速度";
            Text[63] = "编辑";
            Text[64] = "导出媒体";
            Text[65] = "激活";
            Text[66] = "仅显示更改。\r\n显示信息在使用原始速度的场景中会消失。";
            Text[67] = "目标持续时间";
            Text[68] = "选择此选项意味着渲染工作区的子帧的方法\r\n由程序自动决定。";
            Text[69] = "选择此选项意味着工作区域的子帧\r\n将使用混合帧法进行渲染。";
            Text[70] = "查看有关视频速度的信息";
            Text[71] = "速度控制选项";
            Text[72] = "稳定";
            Text[73] = "压缩质量";
            Text[74] = "良好";
            Text[75] = "设置在程序中预览的静态图像质量。\r\n\r\n即使播放已停止，仍会显示静态图像。";
            Text[76] = "渲染质量";
            Text[77] = "显示选项";
            Text[78] = "高质量的计算方法";
            Text[79] = "导出";
            Text[80] = "渲染预览并使用外部播放器播放";
            Text[81] = "已使用所选剪辑点。";
            Text[82] = "设置";
            Text[83] = "目标媒体";
            Text[84] = "在演示版中只能导出两秒的视频。";

            // Returns the simplified Chinese array to its caller.
            return Text;
        }
        /// <summary>
        /// Traditional Chinese table, used only when the joined identifier is "zhtw" in any letter
        /// case; other Chinese country codes go to the simplified table.
        /// </summary>
        private static string[] CreateTextArray_zhtw()
        {
            // 85 slots, indexed like the English table.
            string[] Text = new string[85];
            Text[0] = "未安裝所需的音訊/視訊解碼器。\r\n請按一下 [確定]，安裝建議的解碼器套件。";
            Text[1] = "開始";
            Text[2] = "將媒體放入黑色區域，或是\r\n按一下此處以開啟媒體";
            Text[3] = "取消";
            Text[4] = "選擇的穩定選項需要重新分析視訊。";
            Text[5] = "來源時間長度";
            Text[6] = "快速計算方法";
            Text[7] = "秒";
            Text[8] = "確定";
            Text[9] = "清除";
            Text[10] = "f/s";
            Text[11] = "時間長度";
            Text[12] = "目標媒體設定";
            Text[13] = "倍快";
            Text[14] = "速率";
            Text[15] = "子畫格模式";
            Text[16] = "歡迎使用 Veltrano ReSpeedr！\r\n\r\n現在您可以在視訊加上絕妙的慢動作或時間流逝的效果！\r\n\r\n按一下這裡，隨即會開啟簡短的初步教學課程。";
            Text[17] = "選取資料夾";
            Text[18] = "設定要在程式內預覽的播放品質。\r\n降低檢視品質，可提供較快的播放速度。\r\n\r\n資訊： 當播放停止時，表示使用 [靜止畫格品質] 設定。";
            Text[19] = "光流";
            Text[20] = "倍慢";
            Text[21] = "錯誤";
            Text[22] = "檔案";
            Text[23] = "顯示速度值";
            Text[24] = "匯出最佳化的媒體";
            Text[25] = "影像";
            Text[26] = "設定";
            Text[27] = "儲存";
            Text[28] = "使用顯示卡的硬體加速功能";
            Text[29] = "使視訊穩定";
            Text[30] = "播放品質";
            Text[31] = "顯示產品標誌";
            Text[32] = "靜止畫格品質";
            Text[33] = "視訊";
            Text[34] = "輸出媒體匣";
            Text[35] = "高";
            Text[36] = "必須先分析視訊，才能執行視訊穩定功能。";
            Text[37] = "套用";
            Text[38] = "選取檔案";
            Text[39] = "來源媒體";
            Text[40] = "中";
            Text[41] = "速度";
            Text[42] = "低";
            Text[43] = "在快速與高品質之間自動選擇計算方法";
            Text[44] = "設定匯出檔案的轉譯品質。\r\n\r\n這些設定只會影響匯出檔案的計算方法。";
            Text[45] = "最佳";
            Text[46] = "模式會顯示在時間軸的工作區域。";
            Text[47] = "媒體匣";
            Text[48] = "滾動快門補償";
            Text[49] = "最快";
            Text[50] = "資訊";
            Text[51] = "重設";
            Text[52] = "最佳化的媒體";
            Text[53] = "狀態顯示";
            Text[54] = "選擇此選項，表示工作區域的子畫格\r\n將使用光流法進行轉譯。";
            Text[55] = "按一下此處以分析視訊";
            Text[56] = "建議使用";
            Text[57] = "編輯時間長度";
            Text[58] = "螢幕顯示精確度";
            Text[59] = "檢視模式";
            Text[60] = "無法使用顯示卡的硬體加速功能。\r\n\r\n若可使用 GPU，就能更迅速執行轉譯，因而也能有相當多細節。 但由於無法使用 GPU，電腦主要處理器 (CPU) 的計算速度不僅緩慢，而且大部分會產生較不精確的結果。\r\n\r\n因而只能使用 CPU 來使用程式，但計算產生的結果較慢且品質上也會受到限制。";
            Text[61] = "需要有 64 位元版本的應用程式，才能處理這個檔案。";
            Text[62] = "原始速度";
            Text[63] = "編輯";
            Text[64] = "匯出媒體";
            Text[65] = "啟動";
            Text[66] = "只顯示變更。\r\n顯示會依原始速度消失在場景中。";
            Text[67] = "目標時間長度";
            Text[68] = "選擇此選項，表示轉譯工作區域子畫格的方法\r\n是由程式自動決定。";
            Text[69] = "選擇此選項，表示工作區域的子畫格\r\n將使用畫格混合法進行轉譯。";
            Text[70] = "檢視關於視訊速度的資訊";
            Text[71] = "速度控制選項";
            Text[72] = "穩定處理";
            Text[73] = "壓縮品質";
            Text[74] = "良好";
            Text[75] = "設定要在程式內預覽的靜止影像品質。\r\n\r\n即使已經停止播放，還是會顯示靜態影像。";
            Text[76] = "轉譯品質";
            Text[77] = "顯示選項";
            Text[78] = "提供高品質的計算方法";
            Text[79] = "匯出";
            Text[80] = "轉譯預覽並使用外部播放機播放";
            Text[81] = "選擇的修剪點已在使用中。";
            Text[82] = "設定";
            Text[83] = "目標媒體";
            Text[84] = "使用示範版只能匯出 10 秒的視訊。";

            // Returns the traditional Chinese array for caching.
            return Text;
        }
        /// <summary>
        /// Korean table, reached by the exact "kokr" identifier or by the plain "ko" language
        /// branch, so every Korean country code ends up here.
        /// </summary>
        private static string[] CreateTextArray_kokr()
        {
            // Shared size of 85 slots.
            string[] Text = new string[85];
            Text[0] = "필요한 오디오/비디오 코덱이 설치되지 않았습니다.\r\n권장 코덱 패키지를 설치하려면 '확인'을 클릭하십시오.";
            Text[1] = "시작";
            Text[2] = "미디어를 검정색 영역에 놓거나\r\n여기를 클릭해서 미디어를 여십시오.";
            Text[3] = "취소";
            Text[4] = "선택한 손떨림 보정 옵션을 사용하려면 비디오를 다시 분석해야 합니다.";
            Text[5] = "소스 기간";
            Text[6] = "빠른 계산 방법";
            Text[7] = "초";
            Text[8] = "확인";
            Text[9] = "지우기";
            Text[10] = "f/s";
            Text[11] = "기간";
            Text[12] = "대상 미디어 설정";
            Text[13] = "배속 빠르게";
            Text[14] = "속도";
            Text[15] = "하위 프레임 모드";
            Text[16] = "Veltrano ReSpeedr를 이용해 주셔서 감사합니다!\r\n\r\n이제 비디오에 뛰어난 슬로우 모션 또는 저속 촬영 효과를 추가할 수 있습니다!\r\n\r\n여기를 클릭하면 간략한 첫 단계 자습서가 열립니다.";
            Text[17] = "폴더 선택";
            Text[18] = "프로그램 내에서 미리 확인 시 사용할 재생 품질을 설정하십시오.\r\n고속 재생의 경우 시청 품질이 저하될 수 있습니다.\r\n\r\n정보: 재생이 중지되면 \"정지 화상 품질\" 설정이 사용됩니다.";
            Text[19] = "광학 흐름";
            Text[20] = "배속 느리게";
            Text[21] = "오류";
            Text[22] = "파일";
            Text[23] = "속도 값 표시";
            Text[24] = "최적화된 미디어 내보내기";
            Text[25] = "이미지";
            Text[26] = "설정";
            Text[27] = "저장";
            Text[28] = "그래픽 카드의 하드웨어 가속 사용";
            Text[29] = "비디오 손떨림 보정";
            Text[30] = "재생 품질";
            Text[31] = "제품 로고 표시";
            Text[32] = "정지 화상 품질";
            Text[33] = "비디오";
            Text[34] = "미디어-빈 출력";
            Text[35] = "높음";
            Text[36] = "비디오 손떨림 보정을 수행하려면 먼저 비디오를 분석해야 합니다.";
            Text[37] = "적용";
            Text[38] = "파일 선택";
            Text[39] = "소스 미디어";
            Text[40] = "중간";
            Text[41] = "속도";
            Text[42] = "낮음";
            Text[43] = "고속 및 고품질 간에 계산 품질이 자동으로 선택됩니다.";
            Text[44] = "내보낸 파일의 렌더링 품질을 선택하십시오.\r\n\r\n이러한 설정은 내보낸 파일의 계산 방법에만 영향을 줍니다.";
            Text[45] = "최상";
            Text[46] = "타임라인의 작업 영역에 모드가 표시됩니다.";
            Text[47] = "미디어 빈";
            Text[48] = "롤링-셔터 보정";
            Text[49] = "초고속";
            Text[50] = "정보";
            Text[51] = "재설정";
            Text[52] = "최적화된 미디어";
            Text[53] = "상태 표시";
            Text[54] = "이 옵션을 선택하면 작업 영역의 하위 프레임이\r\n광학 흐름 방법을 사용하여 렌더링됩니다.";
            Text[55] = "비디오를 분석하려면 여기를 클릭하십시오.";
            Text[56] = "권장";
            Text[57] = "길이 편집";
            Text[58] = "화면 표시 정밀도";
            Text[59] = "보기 모드";
            Text[60] = "그래픽 카드의 하드웨어 가속(\"GPU\")을 사용할 수 없습니다.\r\n\r\nGPU를 사용할 수 있는 경우, 보다 빠르고 상대적으로 더 세부적으로 렌더링을 수행할 수 있습니다. 그러나 GPU를 사용할 수 없으므로 계산 속도가 느려지지만, 주로 컴퓨터의 기본 프로세서(\"CPU\")를 사용해 렌더링이 수행됩니다(정밀도가 떨어짐).\r\n\r\n따라서 CPU만을 사용해 프로그램을 사용할 수 있지만 속도가 느리고 계산 품질이 다소 제한됩니다.";
            Text[61] = "이 파일을 처리하려면 애플리케이션의 64비트 버전이 필요합니다.";
            Text[62] = "원래 속도";
            Text[63] = "편집";
            Text[64] = "미디어 내보내기";
            Text[65] = "활성화";
            Text[66] = "변경 내용만 표시합니다.\r\n원래 속도를 사용한 장면에서는 표시가 사라집니다.";
            Text[67] = "목표 기간";
            Text[68] = "이 옵션을 선택하면 작업 영역의 하위 프레임 렌더링을 위한 방법이\r\n프로그램에 의해 자동으로 결정됨을 의미합니다.";
            Text[69] = "이 옵션을 선택하면 작업 영역의 하위 프레임이\r\n프레임 혼합 방법을 사용하여 렌더링됩니다.";
            Text[70] = "비디오에서 속도에 관한 정보 보기";
            Text[71] = "속도 제어 옵션";
            Text[72] = "손떨림 보정";
            Text[73] = "압축 품질";
            Text[74] = "양호";
            Text[75] = "프로그램 내에서 미리 확인 시 사용할 정지 화상 품질을 설정하십시오.\r\n\r\n정지 화상은 재생이 멈춘 경우에도 항상 나타납니다.";
            Text[76] = "렌더링 품질";
            Text[77] = "표시 옵션";
            Text[78] = "고품질용 계산 방법";
            Text[79] = "내보내기";
            Text[80] = "미리보기 렌더링 및 외부 플레이어를 사용하여 재생";
            Text[81] = "선택한 다듬기 지점이 사용됩니다.";
            Text[82] = "설정";
            Text[83] = "대상 미디어";
            Text[84] = "데모 버전에서는 10초 분량의 비디오만 내보낼 수 있습니다.";

            // Returns the Korean array unchanged.
            return Text;
        }
        /// <summary>
        /// Brazilian Portuguese table, chosen only for the joined identifier "ptbr", tested before
        /// the plain "pt" branch so that it wins for "pt" with "BR".
        /// </summary>
        private static string[] CreateTextArray_ptbr()
        {
            // 85 slots, matching every other builder so all getter indexes resolve.
            string[] Text = new string[85];
            Text[0] = "O codec de áudio/vídeo não foi instalado.\r\nClique em OK para instalar o pacote de codec recomendado.";
            Text[1] = "Iniciar";
            Text[2] = "Solte a mídia na área escura ou\r\nclique aqui para abrir a mídia";
            Text[3] = "Cancelar";
            Text[4] = "As opções de estabilização escolhidas exigem uma nova análise do vídeo.";
            Text[5] = "Duração da origem";
            Text[6] = "Método de cálculo rápido";
            Text[7] = "Seg.";
            Text[8] = "OK";
            Text[9] = "Limpar";
            // Slot 10 reads "q/s" here, one of the tables whose frame-rate unit is not "f/s".
            Text[10] = "q/s";
            Text[11] = "Duração";
            Text[12] = "Configurações da mídia de destino";
            Text[13] = "vezes mais rápido";
            Text[14] = "Taxa";
            Text[15] = "Modo Subquadro";
            Text[16] = "Bem-vindo ao Veltrano ReSpeedr!\r\n\r\nAgora você pode adicionar efeitos impressionantes de Câmera lenta (Slow-Motion) ou Time-Lapse aos seus vídeos!\r\n\r\nUm rápido tutorial com as Primeiras etapas será exibido ao clicar aqui.";
            Text[17] = "Selecionar pasta";
            Text[18] = "Definir a qualidade da reprodução para visualização dentro do programa.\r\nA qualidade da visualização pode ser reduzida para uma reprodução mais rápida.\r\n\r\nInformações: Quando a reprodução é interrompida, a Configuração \"Qualidade de quadro estático\" é usada.";
            Text[19] = "Fluxo óptico";
            Text[20] = "vezes mais lento";
            Text[21] = "Erro";
            Text[22] = "Arquivo";
            Text[23] = "Mostrar valores de velocidade";
            Text[24] = "Exportar mídia otimizada";
            Text[25] = "Imagem";
            Text[26] = "Configurações";
            Text[27] = "Salvar";
            Text[28] = "Usar aceleração de hardware na placa de vídeo";
            Text[29] = "Estabilizar vídeo";
            Text[30] = "Qualidade de reprodução";
            Text[31] = "Mostrar logotipo do produto";
            Text[32] = "Qualidade de quadro estático";
            Text[33] = "Vídeo";
            Text[34] = "Saída da Pasta de mídia";
            Text[35] = "Alta";
            Text[36] = "Para executar a estabilização do vídeo, primeiro o vídeo deve ser analisado.";
            Text[37] = "Aplicar";
            Text[38] = "Selecionar arquivo";
            Text[39] = "Mídia de origem";
            Text[40] = "Média";
            Text[41] = "Velocidade";
            Text[42] = "Baixa";
            Text[43] = "O método de cálculo é selecionado automaticamente entre as qualidades rápida e alta";
            Text[44] = "Definir a qualidade de renderização para arquivos exportados.\r\n\r\nEstas configurações afetam apenas o método de cálculo do arquivo exportado.";
            Text[45] = "Melhor";
            Text[46] = "O modo é mostrado na área de trabalho na linha do tempo.";
            Text[47] = "Pasta de mídia";
            Text[48] = "Correção de rolling shutter";
            Text[49] = "Mais rápido";
            Text[50] = "Informações";
            Text[51] = "Redefinir";
            Text[52] = "Mídia otimizada";
            Text[53] = "Exibir status";
            Text[54] = "Ao selecionar esta opção, os subquadros da área de trabalho\r\nserão renderizados usando o método Fluxo óptico.";
            Text[55] = "Clique aqui para analisar o vídeo";
            Text[56] = "recomendado";
            Text[57] = "Editar duração";
            Text[58] = "Precisão da exibição na tela";
            Text[59] = "Modo de visualização";
            Text[60] = "A aceleração de hardware (\"GPU\") da sua placa de vídeo não está disponível.\r\n\r\nSe a GPU estiver disponível, as renderizações podem ser executadas mais rapidamente e, portanto, com muito mais detalhes. Entretanto, como a GPU não está disponível, os cálculos são mais lentos, mas também têm resultados menos precisos executados pelo processador principal (\"CPU\") do computador.\r\n\r\nO programa pode portanto usar apenas a CPU, mas os resultados são mais lentos e um pouco limitados na qualidade dos cálculos.";
            Text[61] = "Para poder processar este arquivo, é necessária a versão de 64 bits do aplicativo.";
            Text[62] = "Velocidade original";
            Text[63] = "Editar";
            Text[64] = "Exportação de mídia";
            Text[65] = "Ativar";
            Text[66] = "Mostrar apenas as alterações.\r\nA exibição desaparece nas cenas com velocidade original.";
            Text[67] = "Duração do destino";
            Text[68] = "Ao selecionar esta opção, o método de renderização dos subquadros\r\nda área de trabalho é determinado automaticamente pelo programa.";
            Text[69] = "Ao selecionar esta opção, os subquadros da área de trabalho\r\nserão renderizados usando o método Combinação de quadros.";
            Text[70] = "Ver informações sobre a velocidade do vídeo";
            Text[71] = "Opções de controle da velocidade";
            Text[72] = "Estabilização";
            Text[73] = "Qualidade da compressão";
            Text[74] = "Boa";
            Text[75] = "Definir a qualidade da imagem estática para visualização dentro do programa.\r\n\r\nUma imagem estática sempre aparece, mesmo se a reprodução foi interrompida.";
            Text[76] = "Qualidade da renderização";
            Text[77] = "Opções de exibição";
            Text[78] = "Método de cálculo para alta qualidade";
            Text[79] = "Exportar";
            Text[80] = "Renderizar a visualização e a reprodução usando o reprodutor externo";
            Text[81] = "Os pontos de corte escolhidos serão usados.";
            Text[82] = "Configurações";
            Text[83] = "Mídia de destino";
            Text[84] = "Apenas 10 segundos de vídeo podem ser exportados com a versão de teste.";

            // Returns the Brazilian Portuguese array to CreateTextArray.
            return Text;
        }
        /// <summary>
        /// Placeholder table, used only when both culture codes were null or empty; each slot shows
        /// its own index instead of a translation.
        /// </summary>
        private static string[] CreateTextArray_NULL()
        {
            // Same 85-slot size, so the placeholder table also serves every getter without an
            // index error.
            string[] Text = new string[85];

            // Loops over Text.Length rather than a literal, so the placeholders follow any change
            // to the array size; slot 0 becomes "?0?", slot 10 "?10?" and slot 84 "?84?", which
            // makes the index behind any on-screen text easy to read off.
            for (int i = 0; i < Text.Length; i++)
                Text[i] = string.Format("?{0}?", i);

            return Text;
        }
        /// <summary>
        /// Lazy entry point shared by every public property: the first read builds and stores the
        /// table, and later reads return the same array.
        /// </summary>
        private static string[] TextArray
        {
            get
            {
                // Only the first read finds the field null and pays for the culture lookup and the
                // array build; every later read skips straight to the return.
                if (mTextArray == null)
                    mTextArray = CreateTextArray();
                // Returns the cached array itself, not a copy, and every getter then reads one
                // fixed index from it.
                return mTextArray;
            }
        }
        /// <summary>
        /// Reads slot 0. Because each getter goes through TextArray, the first read of any property
        /// in this class, this one included, is when the language is chosen. Under the placeholder
        /// table this returns "?0?".
        /// </summary>
        public static string Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC
        {
            // DebuggerStepThrough makes the debugger step over this getter body instead of into
            // it; the same attribute sits on every property below.
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package."
                return TextArray[0];
            }
        }
        /// <summary>
        /// Reads slot 1; German and Polish both use "Start" here as well, and the placeholder table
        /// returns "?1?".
        /// </summary>
        public static string Ribbon_Start_32A47C07C8954B778F499E331D8CC44B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Start"
                return TextArray[1];
            }
        }
        /// <summary>
        /// Reads slot 2, a two-line text split by an embedded \r\n pair in every language table;
        /// the placeholder table gives "?2?".
        /// </summary>
        public static string Button_DropMediaOrClick_83B0D10AABEE4F788691103538F0BE36
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Drop Media into the black area or\r\nclick here to open Media"
                return TextArray[2];
            }
        }
        /// <summary>
        /// Reads slot 3; for example the German table yields "Abbrechen" and the Spanish,
        /// Portuguese and Brazilian Portuguese tables all yield "Cancelar".
        /// </summary>
        public static string Button_Cancel_689B830B3168400789A26FCD30F786E5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Cancel"
                return TextArray[3];
            }
        }
        /// <summary>
        /// Reads slot 4; placeholder value "?4?".
        /// </summary>
        public static string Status_ReAnalyseVideo_4A1EF90E3E2F409EA349F38A0342CCA6
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "The chosen stabilization-options require a re-analysis of the video."
                return TextArray[4];
            }
        }
        /// <summary>
        /// Reads slot 5, a duration label; under the placeholder table it returns "?5?".
        /// </summary>
        public static string Standard_SourceDuration_A1C7DF0F707E43CD9F28BF1C78B69E79
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Source Duration"
                return TextArray[5];
            }
        }
        /// <summary>
        /// Reads slot 6; in the Spanish table this is "Método de cálculo rápido", and the
        /// placeholder is "?6?".
        /// </summary>
        public static string Tooltip_BlendFrameModeTitle_059CC3113C364F0EBF46AF562F2D3803
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Fast calculation method"
                return TextArray[6];
            }
        }
        /// <summary>
        /// Reads slot 7, the short seconds unit, which is "Sek." in German, "Seg." in Spanish and
        /// Portuguese, and "秒" in Japanese and Chinese.
        /// </summary>
        public static string Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Sec."
                return TextArray[7];
            }
        }
        /// <summary>
        /// Reads slot 8; the German, Spanish, Dutch, French and Italian tables write "Ok" with a
        /// lowercase k, while others use "OK".
        /// </summary>
        public static string Standard_OK_4B30E11389C74079AD88185F4EF21BAC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "OK"
                return TextArray[8];
            }
        }
        /// <summary>
        /// Reads slot 9; the German table gives "Löschen" and the placeholder table "?9?".
        /// </summary>
        public static string Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Clear"
                return TextArray[9];
            }
        }
        /// <summary>
        /// Reads slot 10, the frame-rate unit, whose text varies by table, for example "i/s" in
        /// French; the placeholder is "?10?".
        /// </summary>
        public static string Unit_ShortFps_230AB11961204AB98A3C794A47E61755
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "f/s"
                return TextArray[10];
            }
        }
        /// <summary>
        /// Reads slot 11; under the placeholder table this returns "?11?".
        /// </summary>
        public static string Standard_Duration_7B3E9B1EF8BE4F6CA095EF92397CD918
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Duration"
                return TextArray[11];
            }
        }
        /// <summary>
        /// Reads slot 12; placeholder "?12?".
        /// </summary>
        public static string Title_TargetClipSettings_3CA02120D5B94C9A832DCA206B5C8EDA
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Target Media Settings"
                return TextArray[12];
            }
        }
        /// <summary>
        /// Reads slot 13, a lowercase fragment in most tables; the Japanese table gives "倍速" and
        /// the German table "mal schneller".
        /// </summary>
        public static string Status_TimesFaster_7C41A126077A45C78324B82944EF3A0E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "times faster"
                return TextArray[13];
            }
        }
        /// <summary>
        /// Reads slot 14; the Dutch table gives "Temp" and the French table "Taux".
        /// </summary>
        public static string Status_Rate_1E374B277DB2444DAB1D7D603B22F9A1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Rate"
                return TextArray[14];
            }
        }
        /// <summary>
        /// Reads slot 15; under the placeholder table it returns "?15?".
        /// </summary>
        public static string Title_SubFrameMode_FDF12E2A8ADB434F86A5D441E152D1E6
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Sub-Frame Mode"
                return TextArray[15];
            }
        }
        /// <summary>
        /// Reads slot 16, a multi-paragraph text whose paragraphs are separated by doubled \r\n
        /// pairs; placeholder "?16?".
        /// </summary>
        public static string Title_Welcome_1EEA2D2B1F18449BA2AF049D67108D04
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Welcome to Veltrano ReSpeedr!\r\n\r\nNow you can add stunning Slow-Motion or Time-Lapse effects to your videos!\r\n\r\nA short First-Steps tutorial opens when you click here."
                return TextArray[16];
            }
        }
        /// <summary>
        /// Reads slot 17; the German table yields "Ordner wählen".
        /// </summary>
        public static string Standard_SelectFolder_0E5DDB2EECDC4BF5A3B35AD18EB36288
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Select folder"
                return TextArray[17];
            }
        }
        /// <summary>
        /// Reads slot 18, a multi-line tooltip text containing quoted setting names; the French
        /// table uses guillemets for those quotes.
        /// </summary>
        public static string Tooltip_PlaybackQuality_74EA0A364A1B4DFD8802983ABE6B3C56
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Set playback quality for previewing within the program.\r\nThe viewing quality may be reduced for faster playback.\r\n\r\nInfo: When playback is stopped, the \"Still Frame Quality\"-Settings used."
                return TextArray[18];
            }
        }
        /// <summary>
        /// Reads slot 19; the French table renders it "Débit optique" and the placeholder table
        /// "?19?".
        /// </summary>
        public static string Standard_OpticalFlow_D96AD138D97C45C498C04BDBEF33C663
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Optical Flow"
                return TextArray[19];
            }
        }
        /// <summary>
        /// Reads slot 20, the lowercase counterpart of slot 13; the German table gives "mal
        /// langsamer".
        /// </summary>
        public static string Status_TimesSlower_590E483966E74576AE47B21CED66EA82
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "times slower"
                return TextArray[20];
            }
        }
        /// <summary>
        /// Reads slot 21; for example "Fehler" in German, "Erreur" in French and "?21?" in the
        /// placeholder table.
        /// </summary>
        public static string Title_Error_7866AE3950D24762939DF1163877635E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Error"
                return TextArray[21];
            }
        }
        /// <summary>
        /// Reads slot 22; the Italian table keeps "File" while the German one uses "Datei".
        /// </summary>
        public static string Standard_File_0C425A44CFE648869E04074431CCF19E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "File"
                return TextArray[22];
            }
        }
        /// <summary>
        /// Reads slot 23; under the placeholder table this returns "?23?".
        /// </summary>
        public static string Checkbox_SpeedValues_9B27224517A742EBBBE67113AC369389
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Show speed values"
                return TextArray[23];
            }
        }
        /// <summary>
        /// Reads slot 24; the German table yields "Optimierte Medien exportieren".
        /// </summary>
        public static string Title_ExportImprovedMedia_F116534775CD4765926299F1408530E4
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Export Optimized Media"
                return TextArray[24];
            }
        }
        /// <summary>
        /// Reads slot 25; the German and Dutch tables use "Grafik" and "Grafiek" here.
        /// </summary>
        public static string Standard_Image_5876854A58484C4BA6087019DCBCA9C3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Image"
                return TextArray[25];
            }
        }
        /// <summary>
        /// Reads slot 26; placeholder "?26?".
        /// </summary>
        public static string Title_Setup_A5FD194BDA6F451A8676689EB4E9F9D5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Setup"
                return TextArray[26];
            }
        }
        /// <summary>
        /// Reads slot 27; "Speichern" in German, "Guardar" in Spanish and Portuguese, and "Salvar"
        /// in Brazilian Portuguese.
        /// </summary>
        public static string Standard_Save_84FF5C4B2E9745AF9FD31234DBED2A21
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Save"
                return TextArray[27];
            }
        }
        /// <summary>
        /// Reads slot 28; under the placeholder table it returns "?28?".
        /// </summary>
        public static string Checkbox_UseHardwareAcceleration_1F46BA4B27854C85A1E14F2DDF587841
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Use hardware acceleration on the graphics card"
                return TextArray[28];
            }
        }
        /// <summary>
        /// Reads slot 29; the German table gives "Video stabilisieren".
        /// </summary>
        public static string Checkbox_StabilizeVideo_8C652255066A489CA4F1E0EBE3F438E1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Stabilize Video"
                return TextArray[29];
            }
        }
        /// <summary>
        /// Reads slot 30; the placeholder value is "?30?".
        /// </summary>
        public static string Button_PlaybackMode_B228A85C6C524D9EB3C92E104FCC7611
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Playback Quality"
                return TextArray[30];
            }
        }
        /// <summary>
        /// Reads slot 31; under the placeholder table this returns "?31?".
        /// </summary>
        public static string Checkbox_ProductLogo_341A705D040E4ACB8E7ABD4B432B6F27
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Show Product Logo"
                return TextArray[31];
            }
        }
        /// <summary>
        /// Reads slot 32; in the English table this is the same wording that slot 18 quotes as a
        /// setting name.
        /// </summary>
        public static string Button_StillFrameMode_CFBE7466372846C6A49349B5540B1FB7
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Still Frame Quality"
                return TextArray[32];
            }
        }
        /// <summary>
        /// Reads slot 33; the placeholder value is "?33?".
        /// </summary>
        public static string Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Video"
                return TextArray[33];
            }
        }
        /// <summary>
        /// Reads slot 34; the Japanese table gives "Media-Binを出力" and the placeholder table "?34?".
        /// </summary>
        public static string Title_ExportsBin_F736156DAA4E4E04AF160F3566A51C1E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Output Media-Bin"
                return TextArray[34];
            }
        }
        /// <summary>
        /// Reads slot 35, one of three level labels with slots 40 and 42; the German table gives
        /// "Hoch".
        /// </summary>
        public static string ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "High"
                return TextArray[35];
            }
        }
        /// <summary>
        /// Reads slot 36; placeholder "?36?".
        /// </summary>
        public static string Status_VideoMustAnalyzed_C53ECA6E0AD0444B99B02F9525AAAE90
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "For performing the video stabilization the video must be analyzed first."
                return TextArray[36];
            }
        }
        /// <summary>
        /// Reads slot 37; the German table yields "Anwenden" and the French table "Appliquer".
        /// </summary>
        public static string Button_Apply_3D0AAE71926146EE9E1381A98E6915C1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Apply"
                return TextArray[37];
            }
        }
        /// <summary>
        /// Reads slot 38; under the placeholder table it returns "?38?".
        /// </summary>
        public static string Standard_SelectFile_B266BB711393455989EC9701C5B88AAB
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Select file"
                return TextArray[38];
            }
        }
        /// <summary>
        /// Reads slot 39; placeholder "?39?".
        /// </summary>
        public static string Title_SourceMedia_AB62C47319FD4451BE73A205D4D7BAE0
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Source Media"
                return TextArray[39];
            }
        }
        /// <summary>
        /// Reads slot 40, the middle level label between slots 35 and 42; the German table gives
        /// "Mittel".
        /// </summary>
        public static string ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Medium"
                return TextArray[40];
            }
        }
        /// <summary>
        /// Reads slot 41; "Geschwindigkeit" in German and "?41?" in the placeholder table.
        /// </summary>
        public static string Standard_Speed_4D42E3762C4044A7AF0A432FCD44663C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Speed"
                return TextArray[41];
            }
        }
        /// <summary>
        /// Reads slot 42, the lowest of the three level labels; the German table gives "Niedrig".
        /// </summary>
        public static string ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Low"
                return TextArray[42];
            }
        }
        /// <summary>
        /// Reads slot 43; the placeholder value is "?43?".
        /// </summary>
        public static string Tooltip_AutoModeTitle_7BEAF47C7669484EBBAE3DF70AD75564
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Calculation method is automatically selected between fast and high quality"
                return TextArray[43];
            }
        }
        /// <summary>
        /// Reads slot 44, a two-paragraph tooltip split by a doubled \r\n pair; placeholder "?44?".
        /// </summary>
        public static string Tooltip_ExportQuality_A8EE257DB5CE4D36954C5CBC5E734E08
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Set render quality for exported files.\r\n\r\nThese settings only affect the calculation method of the exported file."
                return TextArray[44];
            }
        }
        /// <summary>
        /// Reads slot 45; the German table yields "Beste".
        /// </summary>
        public static string Status_Best_09DA5880EDD946A09507C0786CA995A8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Best"
                return TextArray[45];
            }
        }
        /// <summary>
        /// Reads slot 46; under the placeholder table it returns "?46?".
        /// </summary>
        public static string Tooltip_SubFrameModeEx_F41C498E908843D8A29AAC0633C031D2
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "The mode is shown in the work area in the timeline."
                return TextArray[46];
            }
        }
        /// <summary>
        /// Reads slot 47; the German table gives "Medienablage".
        /// </summary>
        public static string Title_MediaBin_FF358E8E9DAC4F2C9541E213EE7EE090
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Media Bin"
                return TextArray[47];
            }
        }
        /// <summary>
        /// Reads slot 48; the German table gives "Rolling-Shutter Korrektur".
        /// </summary>
        public static string Checkbox_RollingShutterCompenstation_0FFC9F970711413986AB717F49604E6F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Rolling-Shutter Compensation"
                return TextArray[48];
            }
        }
        /// <summary>
        /// Reads slot 49; the German table yields "Schnellste".
        /// </summary>
        public static string Status_Fastest_923B72989B7946259EF5C5FED459297D
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Fastest"
                return TextArray[49];
            }
        }
        /// <summary>
        /// Reads slot 50; placeholder "?50?".
        /// </summary>
        public static string Title_Information_58C9BE9A8F304891AFA16494DC05C8D8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Information"
                return TextArray[50];
            }
        }
        /// <summary>
        /// Reads slot 51; "Zurücksetzen" in German and "Réinitialiser" in French.
        /// </summary>
        public static string Standard_Reset_83D71C9C2DB84826A215D37A87233CF7
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Reset"
                return TextArray[51];
            }
        }
        /// <summary>
        /// Reads slot 52; the placeholder value is "?52?".
        /// </summary>
        public static string Title_OptimizedMedia_84E01E9DF55D4AE48F5BD47823776718
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Optimized Media"
                return TextArray[52];
            }
        }
        /// <summary>
        /// Reads slot 53; the German table gives "Statusanzeige".
        /// </summary>
        public static string Button_StatusOverlay_4772529E1B6D4408ABF782199518701B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Status Display"
                return TextArray[53];
            }
        }
        /// <summary>
        /// Reads slot 54, a two-line tooltip split by \r\n; the placeholder is "?54?".
        /// </summary>
        public static string ToolTip_SubFrameOpticalFlowMethod_3CB2B1A0738043CFB45F5F7A6072C151
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Selecting this option means the sub-frames of the work area\r\nwill be rendered using the Optical-Flow method."
                return TextArray[54];
            }
        }
        /// <summary>
        /// Reads slot 55; under the placeholder table this returns "?55?".
        /// </summary>
        public static string Button_ClickToAnalyzeVideo_0195E2A4162B46D8B004D89639C4B6CD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Click here to analyze the video"
                return TextArray[55];
            }
        }
        /// <summary>
        /// Reads slot 56, a lowercase word in most tables, for example "empfohlen" in German.
        /// </summary>
        public static string Status_Recommended_023876A66C1947E1992604A62DF2D4DD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "recommended"
                return TextArray[56];
            }
        }
        /// <summary>
        /// Reads slot 57; the placeholder value is "?57?".
        /// </summary>
        public static string Tooltip_EditDurationTitle_B5F4E3A7577B46D1919A30984B0D749A
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Edit duration"
                return TextArray[57];
            }
        }
        /// <summary>
        /// Reads slot 58; the German table gives "Genauigkeit der Bildschirm-Darstellung".
        /// </summary>
        public static string Standard_AccuracyScreenDisplay_681771AB2D584CCF930A771E414EB82D
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Screen-Display Precision"
                return TextArray[58];
            }
        }
        /// <summary>
        /// Reads slot 59; "Ansicht" in German and "?59?" in the placeholder table.
        /// </summary>
        public static string Title_ViewMode_C132DBAB88844B24A750E26902D98786
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "View Mode"
                return TextArray[59];
            }
        }
        /// <summary>
        /// Reads slot 60, the longest message, with several paragraphs separated by doubled \r\n
        /// pairs; placeholder "?60?".
        /// </summary>
        public static string Dialog_NoGpu_35C26AAD21B04674A2D1C6B204916368
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "The hardware acceleration (\"GPU\") of your graphics card is not available.\r\n\r\nIf the GPU is available, renderings can be performed more rapidly and therefore in considerably more detail. However, since the GPU is not available, calculations are slower, but are also mainly carried out less precise by the main processor (\"CPU\") of your computer.\r\n\r\nThe program can therefore be used by only using the CPU, but results are slower and somewhat limited in quality in the calculation."
                return TextArray[60];
            }
        }
        /// <summary>
        /// Reads slot 61; under the placeholder table it returns "?61?".
        /// </summary>
        public static string Dialog_64bitAppRequired_7794B5B2549C4E33A30313815B8BEE67
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "To be able to process this file, the 64-bit Version of the application is required."
                return TextArray[61];
            }
        }
        /// <summary>
        /// Reads slot 62; the German table yields "Originalgeschwindigkeit".
        /// </summary>
        public static string Status_OriginalSpeed_2C3497B5FAB9413793D6BEE594795C61
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Original Speed"
                return TextArray[62];
            }
        }
        /// <summary>
        /// Reads slot 63; "Bearbeiten" in German and "Editar" in Spanish, Portuguese and Brazilian
        /// Portuguese.
        /// </summary>
        public static string Button_Edit_3A3E98B6035F4DB5BD6BEE317044D685
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Edit"
                return TextArray[63];
            }
        }
        /// <summary>
        /// Reads slot 64; the placeholder value is "?64?".
        /// </summary>
        public static string Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Export Media"
                return TextArray[64];
            }
        }
        /// <summary>
        /// Reads slot 65; the German table gives "Aktivieren".
        /// </summary>
        public static string Standard_Activate_854533BE3CA24510A6D7A54F3ACCB232
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Activate"
                return TextArray[65];
            }
        }
        /// <summary>
        /// Reads slot 66, a two-line text split by \r\n; placeholder "?66?".
        /// </summary>
        public static string Checkbox_OnlyChanges_652F6BC23859419A963650F4ED2D8DF1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Show only the changes.\r\nThe display disappears in scenes with original speed."
                return TextArray[66];
            }
        }
        /// <summary>
        /// Reads slot 67; the German table gives "Ziel-Laufzeit".
        /// </summary>
        public static string Standard_TargetDuration_BE10C3C378D74361BA41201C47DF18FD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Target Duration"
                return TextArray[67];
            }
        }
        /// <summary>
        /// Reads slot 68, a two-line tooltip in most tables; under the placeholder table it returns
        /// "?68?".
        /// </summary>
        public static string ToolTip_SubFrameAutoMethod_AF1713C410424FE688884C5B9A1A4F19
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Selecting this option means the method to render the sub-frames\r\nof the work area is determined by the program automatically."
                return TextArray[68];
            }
        }
        /// <summary>
        /// Reads slot 69, a two-line tooltip; the placeholder value is "?69?".
        /// </summary>
        public static string ToolTip_SubFrameBlendMethod_4959ACCFBADB4BAEB2BEB70BC98528C7
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Selecting this option means the sub-frames of the work area\r\nwill be rendered using the Frame-Blending method."
                return TextArray[69];
            }
        }
        /// <summary>
        /// Reads slot 70; placeholder "?70?".
        /// </summary>
        public static string Title_DisplaySpeed_9EBDA7D1F8814E9DB97ED1444BC0A834
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "View information about the speed in the video"
                return TextArray[70];
            }
        }
        /// <summary>
        /// Reads slot 71; the German table gives "Geschwindigkeitsbearbeitung".
        /// </summary>
        public static string Title_SpeedControl_4F7376D400094A8CB64E4CF6E8612A94
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Speed Control Options"
                return TextArray[71];
            }
        }
        /// <summary>
        /// Reads slot 72; "Stabilisierung" in German and "?72?" in the placeholder table.
        /// </summary>
        public static string Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Stabilization"
                return TextArray[72];
            }
        }
        /// <summary>
        /// Reads slot 73; the German table yields "Kompressionsqualität".
        /// </summary>
        public static string Status_CompressionQuality_0018FCD7DC7240CA84E6FDB42B2274CF
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Compression Quality"
                return TextArray[73];
            }
        }
        /// <summary>
        /// Reads slot 74; "Gute" in German and "?74?" in the placeholder table.
        /// </summary>
        public static string Status_Good_555223DFAD2F477887235857FEDE48E1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Good"
                return TextArray[74];
            }
        }
        /// <summary>
        /// Reads slot 75, a two-paragraph tooltip; the placeholder value is "?75?".
        /// </summary>
        public static string Tooltip_PreviewQuality_23377CE126DE4B43AA22E50F04869676
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Set still image quality for preview within the program.\r\n\r\nA still image always appears even if playback has been stopped."
                return TextArray[75];
            }
        }
        /// <summary>
        /// Reads slot 76; the German table gives "Berechnungs-Qualität".
        /// </summary>
        public static string Button_ExportMode_8B25B6E180734ED4A63FA4098992C6AE
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Render Quality"
                return TextArray[76];
            }
        }
        /// <summary>
        /// Reads slot 77; the German table yields "Darstellung".
        /// </summary>
        public static string Title_DisplayGroup_A57980E2C5BC46BBBF9E63ACB040706D
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Display Options"
                return TextArray[77];
            }
        }
        /// <summary>
        /// Reads slot 78; under the placeholder table it returns "?78?".
        /// </summary>
        public static string Tooltip_OpticalFlowModeTitle_20FB9CE32A1C4840AA9CB256C823FC41
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Calculation method for high quality"
                return TextArray[78];
            }
        }
        /// <summary>
        /// Reads slot 79; "Export" in German, "Exportar" in Spanish and Portuguese, and "Exporter"
        /// in French.
        /// </summary>
        public static string Ribbon_Export_EE10F5E582424723B7394877C93C7366
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Export"
                return TextArray[79];
            }
        }
        /// <summary>
        /// Reads slot 80; the placeholder value is "?80?".
        /// </summary>
        public static string ToolTip_OpenExternPreview_DAF7CEEAE9C947699775139361B5F94F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Render the preview and play back using the external player"
                return TextArray[80];
            }
        }
        /// <summary>
        /// Reads slot 81; under the placeholder table this returns "?81?".
        /// </summary>
        public static string Tooltip_EditDuration_2E2E3EEB63D74769BD85997E3601B6AC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "The chosen trim-points be used."
                return TextArray[81];
            }
        }
        /// <summary>
        /// Reads slot 82; the German table gives "Einstellungen" and the Polish table "Ustawienia".
        /// </summary>
        public static string Title_Settings_EFF8F7F4404C48188C82016167BEC914
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Settings"
                return TextArray[82];
            }
        }
        /// <summary>
        /// Reads slot 83, the last slot before the final one; placeholder "?83?".
        /// </summary>
        public static string Title_TargetMedia_D57EA0F7713F4436B6A36ADBDD140B5C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Target Media"
                return TextArray[83];
            }
        }
        /// <summary>
        /// Reads slot 84, the highest index any getter uses, which is why every builder allocates
        /// 85 slots; under the placeholder table it returns "?84?".
        /// </summary>
        public static string Dialog_ExportRestrict2Sec_122804FB4FC14355935B420C9E9613BC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // "Only 10 seconds of video may be exported in Demo Version."
                return TextArray[84];
            }
        }
    }
}
