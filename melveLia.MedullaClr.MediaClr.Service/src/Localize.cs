/*
 * Supplies the user-interface strings of this service in the language that pSystemClr.Localize
 * reports. CreateTextArray picks one of several fixed string tables, and every table is indexed
 * the same way. The TextArray property builds that choice once, on first use, and caches it in
 * mTextArray. Each public property returns one fixed index of the cached table, so the order of a
 * table, not its content, decides which text a property yields.
 */
using System;
using melveLia;
namespace melveLia.MedullaClr.MediaClr.Service
{ 
	public static class Localize
	{
		private static string[] mTextArray;

		/// <summary>
		/// Checks the combined language and country code first so that regional variants take
		/// priority. It then checks the language code alone, and finally falls back to placeholders
		/// or English. The comparisons ignore case, so "zh"+"TW" becomes "zhTW" and matches "zhtw".
		/// </summary>
		private static String[] CreateTextArray()
		{
			var langname2 = pSystemClr.Localize.TwoLetterLanguageName;
			var contryname2 = pSystemClr.Localize.TwoLetterCountryName;
			// String concatenation treats null as empty, so if both parts are null langname4 is
			// "". Every Equals check then fails, and only the placeholder check below can match.
			var langname4 = langname2+contryname2;

			if (String.Equals(langname4, "zhcn", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhcn();
			if (String.Equals(langname4, "zhtw", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhtw();
			if (String.Equals(langname4, "kokr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_kokr();
			// Portuguese with the country BR takes the Brazilian table here. Any other Portuguese
			// code reaches the generic pt table further down.
			if (String.Equals(langname4, "ptbr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ptbr();

			if (String.Equals(langname2, "en", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_en();
			if (String.Equals(langname2, "de", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_de();
			if (String.Equals(langname2, "es", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_es();
			if (String.Equals(langname2, "nl", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_nl();
			if (String.Equals(langname2, "pl", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_pl();
			if (String.Equals(langname2, "fr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_fr();
			if (String.Equals(langname2, "it", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_it();
			if (String.Equals(langname2, "pt", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_pt();
			if (String.Equals(langname2, "ja", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ja();
			// Chinese with a country other than CN or TW, for example "zh"+"SG", misses the
			// four-letter checks above and gets the simplified table.
			if (String.Equals(langname2, "zh", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhcn();
			if (String.Equals(langname2, "ko", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_kokr();
			// Reached only when no language matched. An empty combined code gives placeholders
			// that show their index instead of English text.
			if (String.IsNullOrEmpty(langname4))
				return CreateTextArray_NULL();

			// Any other language, such as "sv", falls back to English.
			return CreateTextArray_en();
		}
		/// <summary>
		/// Reference order for every table: 0 decode failure, 1 missing codec, 2 bad path, 3
		/// nothing found, 4 seconds unit, 5 image-sequence prompt, 6 frame-rate unit, 7 error
		/// title, 8 lower field first, 9 range separator, 10 range, 11 to 13 high, medium and low,
		/// 14 overwrite prompt, 15 information title, 16 upper field first, 17 progressive, 18
		/// missing export drive, 19 restart prompt, 20 close-programs prompt.
		/// </summary>
		private static String[] CreateTextArray_en()
		{
			return new String[]
			{
				"Media couldn't decode.\r\nUnsupported Video/Audio Format.",
				"Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.",
				"The file path does not exist or the directory is protected.",
				"No file or folder found.",
				"Sec.",
				"Load single images as sequence?\r\n\r\nThis allows to process single images as a video.\r\nDepending on the number of images also time-lapse results are possible.",
				"f/s",
				"Error",
				"Lower Field First",
				"to",
				"Range",
				"High",
				"Medium",
				"Low",
				"The file already exists, do you want to overwrite?",
				"Information",
				"Upper Field First",
				"Progressive",
				"The selected export drive is not present or protected.",
				"Please close and restart the application\r\nafter the codecs have been installed.",
				"Please close all other programs and try again.",
			};
		}
		/// <summary>
		/// German table. Its entry order must match the English table, because the getters below
		/// read fixed indexes.
		/// </summary>
		private static String[] CreateTextArray_de()
		{
			return new String[]
			{
				"Medium konnten nicht decodieren werden.\r\nVideo/Audio - Format wird nicht unterstützt.",
				"Notwendiger Audio/Video Codec ist nicht installiert.\r\nBitte OK klicken, um das empfohlene Codec-Paket zu installieren.",
				"Der Dateipfad existiert nicht oder das Verzeichnis ist geschützt.",
				"Keine Datei oder kein Ordner gefunden.",
				"Sek.",
				"Einzelbilder als Sequenz laden?\r\n\r\nDadurch können Einzelbildaufnahmen als Video bearbeitet werden.\r\nAbhängig von der Anzahl der geladenen Bilder sind auch Zeitraffereffekte möglich.",
				"f/s",
				"Fehler",
				"Unteres Halbbild zuerst",
				"bis",
				"Bereich",
				"Hoch",
				"Mittel",
				"Niedrig",
				"Die Datei existiert bereits, möchten Sie die Datei ersetzen?",
				"Information",
				"Oberes Halbbild zuerst",
				"Progressiv",
				"Das gewählte Export-Laufwerk ist nicht vorhanden oder geschützt.",
				"Nachdem die Codecs installiert wurden,\r\nbitte die Anwendung beenden und neustarten.",
				"Bitte schließen sie alle anderen Programme und versuchen es erneut."
			};
		}
		/// <summary>
		/// Spanish table, chosen for any "es" code whatever the country. It keeps the English entry
		/// order.
		/// </summary>
		private static String[] CreateTextArray_es()
		{
			return new String[]
			{
				"No se pudo decodificar el vídeo.\r\nFormato de audio/vídeo no compatible.",
				"El códec de audio/vídeo requerido no está instalado.\r\nPor favor, haga clic en OK para instalar el paquete de códec recomendado.",
				"La ruta del archivo no existe o el directorio está protegido.",
				"No se ha encontrado ningún archivo o carpeta.",
				"Seg.",
				"¿Desea cargar imágenes únicas como secuencia?\r\n\r\nEsto permite procesar varias imágenes individuales en formato de video.\r\nEn función del número de imágenes a cargar, pueden variar los resultados de lapso de tiempo.",
				"f/s",
				"Error",
				"Campo inferior primero",
				"a",
				"Intervalo",
				"Alta",
				"Media",
				"Baja",
				"¿El archivo ya existe, desea sobrescribirlo?",
				"Información",
				"Campo superior primero",
				"Progresivo",
				"La unidad de exportación seleccionada no ha sido localizada o está protegida.",
				"Por favor, cierre y reinicie la aplicación\r\ndespués de haber instalado los códecs.",
				"Cierre todos los demás programas y vuelva a intentarlo."
			};
		}
		/// <summary>
		/// Dutch table, chosen for any "nl" code. It keeps the same 21 positions as the English
		/// table.
		/// </summary>
		private static String[] CreateTextArray_nl()
		{
			return new String[]
			{
				"Media kon niet decoderen.\r\nNiet-ondersteunend video/audioformaat.",
				"Vereiste audio/videocodec is niet geïnstalleerd\r\nKlik op OK om het aanbevolen codecpakket te installeren.",
				"Het bestandspad bestaat niet of de directory is beveiligd.",
				"Geen file of geen directory gevonden.",
				"Sec.",
				"Enkele afbeeldingen na elkaar laden?\r\n\r\nHierdoor kunt u enkele afbeeldingen als video verwerken.\r\nAfhankelijk van het aantal afbeeldingen is ook intervalopname mogelijk.",
				"f/s",
				"Fout",
				"Onderste veld eerst",
				"tot",
				"Bereik",
				"Hoog",
				"Midden",
				"Laag",
				"Het bestand bestaat al. Wilt u het overschrijven?",
				"Informatie",
				"Bovenste veld eerst",
				"Progressief",
				"Het geselecteerde exportstation is niet aanwezig of is beveiligd.",
				"Sluit en herstart de applicatie\r\nna het installeren van de codecs.",
				"Sluit alle andere programma's en probeer het opnieuw."
			};
		}
		/// <summary>
		/// Polish table. new[] infers string[] from the literals, so it returns the same type as
		/// the explicitly typed tables.
		/// </summary>
		private static String[] CreateTextArray_pl()
		{
			return new []
			{
				"Nie udało się rozszyfrować mediów.\r\nNieobsługiwany format video/audio.",
				"Wymagany kodek audio/video nie jest zainstalowany.\r\nNaciśnij OK, aby zainstalować wymagany pakiet kodeków.",
				"Ścieżka do pliku nie istnieje lub katalog jest chroniony.",
				"Nie znaleziono pliku lub folderu.",
				"Sek.",
				"Załadować pojedyncze obrazy w sekwencji?\r\n\r\nDzięki temu można przetwarzać pojedyncze obrazy jako wideo.\r\nW zależności od liczby obrazów można także uzyskać efekty poklatkowe.",
				"k/s",
				"Błąd",
				"Dolne pole najpierw",
				"do",
				"Zasięg",
				"Wysoka",
				"średnia",
				"niska",
				"Plik już istnieje, chcesz go nadpisać?",
				"Informacje",
				"Górne pole najpierw",
				"Progresywnie",
				"Wybrany dysk docelowy eksportu jest niedostępny lub chroniony.",
				"Zamknij i uruchom ją ponownie aplikację,\r\ngdy kodeki zostaną zainstalowane.",
				"Zamknij wszystkie pozostałe programy i spróbuj ponownie.",
			};
		}
		/// <summary>
		/// French table, chosen for any "fr" code. Its frame-rate unit at index 6 reads "i/s".
		/// </summary>
		private static String[] CreateTextArray_fr()
		{
			return new []
			{
				"Média n’a pas pu décoder.\r\nFormat vidéo/audio non soutenu.",
				"Codec audio/vidéo requis n’est pas installé.\r\nCliquez sur OK pour installer le codec package recommandé.",
				"Le chemin du fichier n'existe pas ou le répertoire est protégé.",
				"Aucun fichier ou répertoire trouvé.",
				"Sec.",
				"Charger des images uniques en séquence ?\r\n\r\nCecipermet de traiter des images uniques comme une vidéo.\r\nSelon le nombre d'images des résultats décalés sont également possibles.",
				"i/s",
				"Erreur",
				"Champ inférieur d’abord",
				"à",
				"Zone",
				"Elevée",
				"Moyenne",
				"Faible",
				"Le fichier existe déjà, voulez-vous le réécrire ?",
				"Information",
				"Champ supérieur d’abord",
				"Progressif",
				"L'unité d'exportation sélectionnée n'est pas présente ou est protégée.",
				"Fermez et redémarrez l’application\r\ndès lors que les codecs ont été installés.",
				"Veuillez fermer tous les autres programmes et réessayer.",
			};
		}
		/// <summary>
		/// Italian table, chosen for any "it" code. It keeps the English entry order.
		/// </summary>
		private static String[] CreateTextArray_it()
		{
			return new []
			{
				"Il video non può essere decodificato.\r\nFormato Audio/Video non supportato.",
				"I codec audio/video necessari non sono installati.\r\nClicca OK per installare il pacchetto di codec raccomandato.",
				"Il percorso del file non esiste o la directory è protetta.",
				"Impossibile trovare file o cartella.",
				"Sec.",
				"Caricare le singole immagini come sequenza?\r\n\r\nConsente di elaborare singole immagini come video.\r\nIn base al numero di immagini, sono possibili anche risultati time-lapse.",
				"f/s",
				"Errore",
				"Campo inferiore prima",
				"a",
				"Gamma",
				"Alto",
				"Media",
				"Scarso",
				"File già esistente, sovrascriverlo?",
				"Informazioni",
				"Campo superiore prima",
				"Progressivo",
				"L'unità di esportazione selezionata è mancante o protetta.",
				"Chiudere e riavviare l'applicazione\r\ndopo l'installazione dei codecs.",
				"Chiudere tutti gli altri programmi e riprovare.",
			};
		}
		/// <summary>
		/// Generic Portuguese table, used for every "pt" code except "pt"+"BR".
		/// </summary>
		private static String[] CreateTextArray_pt()
		{
			return new []
			{
				"Conteúdo Multimédia não pôde ser descodificado.\r\nFormato de Vídeo/Áudio não suportado.",
				"O vídeo/áudio codec pretendido não está instalado.\r\nPor favor clique OK para instalar o codec pack recomendado.",
				"O caminho do ficheiro não existe ou o diretório está protegido.",
				"Não se encontrou Ficheiro ou Pasta.",
				"Seg.",
				"Carregar imagens únicas como sequência?\r\n\r\nIsto permite-lhe processar imagens únicas como um vídeo.\r\nDependendo do número de imagens, também são possíveis resultados em time-lapse.",
				"f/s",
				"Erro",
				"Campo inferior primeiro",
				"para",
				"Variação",
				"Alto",
				"Médio",
				"Baixo",
				"O arquivo já existe, deseja substitui-lo?",
				"Informação",
				"Campo superior primeiro",
				"Progressivo",
				"A unidade de exportação selecionada não está presente ou está protegida.",
				"Por favor, feche e reinicie a aplicação\r\ndepois de instalar os codecs.",
				"Feche todos os outros programas e tente novamente.",
			};
		}
		/// <summary>
		/// Japanese table, chosen for any "ja" code. Index 9 holds a wave dash as the range
		/// separator.
		/// </summary>
		private static String[] CreateTextArray_ja()
		{
			return new []
			{
				"メディアをデコードできませんでした。\r\nサポートされていないビデオ/オーディオフォーマットです。",
				"必要なオーディオ/ビデオコーデックがインストールされていません。\r\nOKをクリックし、推奨コーデックパッケージをインストールしてください。",
				"ファイルパスは存在しないかディレクトリが保護されています。",
				"ファイルかフォルダーが見つからない",
				"秒",
				"シーケンスとしてシングル画像をロードしますか?\r\n\r\nこれはビデオとしてシングル画像を処理することを許可します。\r\n画像数によっては、コマ撮り動画にすることもできます。",
				"f/s",
				"エラー",
				"ボトムフィールド優先",
				"～",
				"範囲",
				"高品質",
				"標準",
				"低品質",
				"すでにファイルが存在しています。上書きしますか？",
				"インフォメーション",
				"トップフィールド優先",
				"プログレッシブ",
				"選択された出力ドライブは存在しないか書き込みが保護されています。",
				"コーデックのインストール後、\r\nアプリケーションを閉じ再スタートしてください。",
				"他の全てのプログラムを終了し、もう一度やり直してください。",
			};
		}
		/// <summary>
		/// Simplified Chinese table, used for "zh"+"CN" and for every other "zh" code except
		/// "zh"+"TW".
		/// </summary>
		private static String[] CreateTextArray_zhcn()
		{
			return new []
			{
				"媒体无法解码。\r\n不支持的视频/音频格式。",
				"未安装所需的音频/视频解码器。\r\n请单击“确定”安装推荐的解码包。",
				"文件路径不存在或目录受保护。",
				"未找到文件或文件夹。",
				"秒",
				"将单一图像加载为序列？\r\n\r\n这样可以像视频那样处理单一图像。\r\n还可以设置延时效果，具体取决于图像数量。",
				"帧/秒",
				"错误",
				"下场优先",
				"至",
				"范围",
				"高",
				"中",
				"低",
				"文件已存在，想要覆盖么？",
				"信息",
				"上场优先",
				"逐行扫描",
				"所选导出驱动不存在或受保护。",
				"请在安装解码器后\r\n关闭并重启应用程序。",
				"请关闭所有其他程序并重试。",
			};
		}
		/// <summary>
		/// Traditional Chinese table, reached only through the four-letter "zhtw" match.
		/// </summary>
		private static String[] CreateTextArray_zhtw()
		{
			return new []
			{
				"媒體無法解碼。\r\n不受支援的視訊/音訊格式。",
				"未安裝所需的音訊/視訊解碼器。\r\n請按一下 [確定]，安裝建議的解碼器套件。",
				"檔案路徑不存在，或是目錄受到保護。",
				"找不到檔案或資料夾",
				"秒",
				"要依序載入單一影像嗎？\r\n\r\n這可讓您將單一影像處理成視訊。\r\n根據影像的數量，也可能會有時間流逝的效果。",
				"f/s",
				"錯誤",
				"較低的欄位優先",
				"至",
				"範圍",
				"高",
				"中",
				"低",
				"檔案已經存在，您要加以覆寫嗎？",
				"資訊",
				"較高的欄位優先",
				"漸進式",
				"選取的匯出磁碟機不存在或受到保護。",
				"請在安裝解碼器之後，關閉並\r\n重新啟動應用程式。",
				"請關閉所有其他程式，然後再試一次。",
			};
		}
		/// <summary>
		/// Korean table, used for "ko"+"KR" and, through the two-letter check, for "ko" with any
		/// other country.
		/// </summary>
		private static String[] CreateTextArray_kokr()
		{
			return new []
			{
				"미디어를 디코딩할 수 없습니다.\r\n지원되지 않는 비디오/오디오 형식입니다.",
				"필요한 오디오/비디오 코덱이 설치되지 않았습니다.\r\n권장 코덱 패키지를 설치하려면 '확인'을 클릭하십시오.",
				"파일 경로가 존재하지 않거나 디렉토리가 보호되어 있습니다.",
				"파일 또는 폴더를 찾을 수 없습니다.",
				"초",
				"단일 이미지를 연속 이미지로 로드하시겠습니까?\r\n\r\n이렇게 하면 단일 이미지를 비디오로 처리할 수 있습니다.\r\n또한 이미지 수에 따라 저속 촬영 결과도 가능합니다.",
				"f/s",
				"오류",
				"하단 필드 먼저",
				"-",
				"범위",
				"높음",
				"중간",
				"낮음",
				"이 이름을 가진 파일이 이미 있습니다. 덮어쓰시겠습니까?",
				"정보",
				"상단 필드 먼저",
				"프로그레시브",
				"선택한 내보내기 드라이브가 없어나 보호되어 있습니다.",
				"코덱을 설치한 후 애플리케이션을 닫고\r\n다시 시작하십시오.",
				"다른 모든 프로그램을 닫고 다시 시도하십시오.",
			};
		}
		/// <summary>
		/// Brazilian Portuguese table, reached only through the four-letter "ptbr" match.
		/// </summary>
		private static String[] CreateTextArray_ptbr()
		{
			return new []
			{
				"Não foi possível decodificar a mídia.\r\nFormato incompatível de vídeo/áudio.",
				"O codec de áudio/vídeo não foi instalado.\r\nClique em OK para instalar o pacote de codec recomendado.",
				"O caminho do arquivo não existe ou o diretório está protegido.",
				"Nenhum arquivo ou pasta encontrados.",
				"Seg.",
				"Carregar imagens únicas como sequência?\r\n\r\nIsso permite processar imagens únicas como um vídeo.\r\nDependendo do número de imagens, os resultados de lapso de tempo podem variar.",
				"q/s",
				"Erro",
				"Campo inferior primeiro",
				"a",
				"Intervalo",
				"Alta",
				"Média",
				"Baixa",
				"O arquivo já existe, deseja substituí-lo?",
				"Informações",
				"Campo superior primeiro",
				"Progressivo",
				"A unidade selecionada para exportação não foi localizada ou está protegida.",
				"Feche e reinicie o aplicativo\r\ndepois que os codecs tiverem sido instalados.",
				"Feche todos os outros programas e tente novamente."
			};
		}
		/// <summary>
		/// Builds 21 placeholders, "?0?" to "?20?", one per index, so each text on screen still
		/// shows which getter produced it. The count must stay equal to the length of the real
		/// tables, or a getter for a higher index will throw.
		/// </summary>
		private static String[] CreateTextArray_NULL()
		{
			var texts=new string[21];
			for(int i=0;i<21;i++)
				texts[i]=String.Format("?{0}?",i);
			return texts;
		}
		/// <summary>
		/// Builds the table on first read and keeps it for the rest of the process, so the language
		/// is fixed at that moment. mTextArray is private and is never reset, so later language
		/// changes in pSystemClr.Localize have no effect.
		/// </summary>
		private static String[] TextArray
		{
			get
			{
				if(mTextArray==null)
				{
					mTextArray=CreateTextArray();
				}
				return mTextArray;
			}
		}
		/// <summary>
		/// Index 0: the decode-failure message, with a line break before the note about the format.
		/// </summary>
		public static String Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[0];
			}
		}
		/// <summary>
		/// Index 1: the missing-codec prompt that offers to install the recommended package.
		/// </summary>
		public static String Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[1];
			}
		}
		/// <summary>
		/// Index 2: the text for a path that does not exist or a protected directory.
		/// </summary>
		public static String Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[2];
			}
		}
		/// <summary>
		/// Index 3: the text for no file or folder found.
		/// </summary>
		public static String Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[3];
			}
		}
		/// <summary>
		/// Index 4: the short unit for seconds.
		/// </summary>
		public static String Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[4];
			}
		}
		/// <summary>
		/// Index 5: the multi-line question about loading single images as a sequence.
		/// </summary>
		public static String Dialog_LoadSingleImagesAsSequence_56A126170CA24A809AE02F17EB095263
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[5];
			}
		}
		/// <summary>
		/// Index 6: the short frame-rate unit, which differs between some languages.
		/// </summary>
		public static String Unit_ShortFps_230AB11961204AB98A3C794A47E61755
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[6];
			}
		}
		/// <summary>
		/// Index 7: the error title.
		/// </summary>
		public static String Title_Error_7866AE3950D24762939DF1163877635E
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[7];
			}
		}
		/// <summary>
		/// Index 8: the text for lower (bottom) field first.
		/// </summary>
		public static String Status_BottomFieldFirst_2C24933BDAE1448BB684DC1000253C0C
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[8];
			}
		}
		/// <summary>
		/// Index 9: the short word placed between the two ends of a range.
		/// </summary>
		public static String Status_RangeTo_4428D15E872441BD98C6464393C761F9
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[9];
			}
		}
		/// <summary>
		/// Index 10: the label for a range.
		/// </summary>
		public static String Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[10];
			}
		}
		/// <summary>
		/// Index 11: the high option.
		/// </summary>
		public static String ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[11];
			}
		}
		/// <summary>
		/// Index 12: the medium option.
		/// </summary>
		public static String ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[12];
			}
		}
		/// <summary>
		/// Index 13: the low option.
		/// </summary>
		public static String ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[13];
			}
		}
		/// <summary>
		/// Index 14: the question that asks whether to overwrite an existing file.
		/// </summary>
		public static String Dialog_OverwriteFile_4DD86998496749E0A80E8F0AADFE416E
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[14];
			}
		}
		/// <summary>
		/// Index 15: the information title.
		/// </summary>
		public static String Title_Information_58C9BE9A8F304891AFA16494DC05C8D8
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[15];
			}
		}
		/// <summary>
		/// Index 16: the text for upper (top) field first.
		/// </summary>
		public static String Status_TopFieldFirst_06D3FEA5D7F24C57928B2C8F0CEA3B85
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[16];
			}
		}
		/// <summary>
		/// Index 17: the label for progressive video.
		/// </summary>
		public static String Status_ProgressiveVideo_CB5664A6E21A41CAAED27442F5E5CB3A
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[17];
			}
		}
		/// <summary>
		/// Index 18: the text for an export drive that is missing or protected.
		/// </summary>
		public static String Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[18];
			}
		}
		/// <summary>
		/// Index 19: the request to restart the application after the codecs are installed.
		/// </summary>
		public static String Dialog_RestartApp_A89471E733B9450B86E49B648D4F6FFD
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[19];
			}
		}
		/// <summary>
		/// Index 20: the last table entry, a request to close other programs and try again.
		/// </summary>
		public static String Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return TextArray[20];
			}
		}
	}
}
