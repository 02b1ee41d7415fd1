/*
 * Supplies the user-interface strings for the form controls in the language of the running system,
 * as 31 fixed slots that every language table fills in the same order. On first read, the
 * TextArray property calls CreateTextArray, which picks one table builder from the two-letter
 * language and country codes and stores the result in mTextArray. Every public property then
 * returns one fixed slot of that shared array. A text's meaning is tied only to its index, so
 * adding, removing or reordering a slot means changing every table builder, the size 31 and the
 * matching property together.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
	// GENERATED FILE 

	/// <summary>
	/// Class melveLia.MedullaClr.MediaClr.FormControls.Localize.
	/// <para/>
	/// Automatic localization compatible to all .NET Frameworks.
	/// </summary>
	public static class Localize
	{
		/// <summary>
		/// Cache of the chosen table. It stays null until TextArray is first read, then holds the
		/// same array for every later read. The language is therefore decided once per process, and
		/// a change to the culture codes after that first read does not change the returned texts.
		/// </summary>
		private static string[] mTextArray;

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray()
		{
			// Codes are compared case-insensitively under the invariant culture, so "ZH" with "CN"
			// matches the same as "zh" with "cn". The language and country pair is tested before
			// the language alone because four regional variants have tables of their own. Testing
			// the language first would send a Brazilian system to the pt table and a Taiwanese one
			// to zhcn.
			string language = pSystemClr.Localize.TwoLetterLanguageName;
			string country  = pSystemClr.Localize.TwoLetterCountryName;
			// String concatenation treats a null part as empty, so with both codes null mixed is
			// "" rather than null. With language "pt" and country "BR" it becomes "ptBR", which
			// the case-insensitive test below matches against "ptbr".
			string mixed    = language + country;

			// Regional variants: only these four pairs get a table that differs from the default
			// for their language.
			if (string.Equals(mixed, "zhcn", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhcn();
			if (string.Equals(mixed, "zhtw", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhtw();
			if (string.Equals(mixed, "kokr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_kokr();
			if (string.Equals(mixed, "ptbr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ptbr();

			// Language-only matches, reached when no regional pair fit. For example, "pt" with
			// country "PT" lands on the pt table, and "de" with any country gets the de table.
			if (string.Equals(language, "en", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_en();
			if (string.Equals(language, "de", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_de();
			if (string.Equals(language, "es", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_es();
			if (string.Equals(language, "nl", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_nl();
			if (string.Equals(language, "pl", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_pl();
			if (string.Equals(language, "fr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_fr();
			if (string.Equals(language, "it", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_it();
			if (string.Equals(language, "pt", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_pt();
			if (string.Equals(language, "ja", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ja();
			// Chinese and Korean with any other country fall back to the zhcn and kokr tables. For
			// example, "zh" with "HK" gives zhcn and "ko" with "US" gives kokr.
			if (string.Equals(language, "zh", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhcn();
			if (string.Equals(language, "ko", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_kokr();

			// The placeholder table is used only when both codes are empty or null, so that each
			// text shows its slot number. A non-empty but unknown value skips this branch and ends
			// on English. Examples are language "xx", or an empty language with country "DE",
			// where mixed is "DE".
			if (string.IsNullOrEmpty(mixed))
				return CreateTextArray_NULL();

			// Default for any non-empty code pair whose language has no table of its own.
			return CreateTextArray_en();
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_en()
		{
			string[] result;
			// English is the reference layout: slot n here is what property n returns for English,
			// and each property's summary quotes this text.
			result = new string[31];
			result[  0] = "For a better real time playback the resolution will be reduced.";
			result[  1] = "High Rate";
			result[  2] = "f/s";
			result[  3] = "Smaller resolution permitted";
			result[  4] = "Properties";
			result[  5] = "Name";
			result[  6] = "Add";
			result[  7] = "Using a higher playback rate if the video supports this.";
			result[  8] = "Only Top Field";
			result[  9] = "Resolution";
			result[ 10] = "Video frame could not be read.";
			result[ 11] = "Only Bottom Field";
			result[ 12] = "Time Offset";
			result[ 13] = "In";
			result[ 14] = "Media Offline";
			result[ 15] = "Video";
			result[ 16] = "Move Down";
			result[ 17] = "Playback Options";
			result[ 18] = "Interlace Options";
			result[ 19] = "Both Fields";
			result[ 20] = "Path";
			result[ 21] = "Out";
			result[ 22] = "Low latency";
			result[ 23] = "Preview Playback";
			result[ 24] = "Source Path";
			// The \r\n puts a line break inside this one entry, so the text spans two lines
			// wherever the control honours CR LF. Every table keeps a line break at slot 25.
			result[ 25] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
			result[ 26] = "Duration";
			result[ 27] = "Move Up";
			result[ 28] = "par";
			result[ 29] = "Playback show details";
			result[ 30] = "Remove";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_de()
		{
			string[] result;
			// Like every builder, the German one allocates exactly 31 slots and assigns each index
			// from 0 to 30, so no property returns null while the tables keep this shape.
			result = new string[31];
			result[  0] = "Für eine bessere Echtzei-Wiedergabe wird die Auflösung reduziert.";
			result[  1] = "Hohe Rate";
			result[  2] = "f/s";
			result[  3] = "Kleinere Auflösung erlaubt";
			result[  4] = "Eigenschaften";
			result[  5] = "Name";
			result[  6] = "Hinzufügen";
			result[  7] = "Mit einer höheren Wiedergaberate abspielen, wenn das Video dies unterstützt.";
			result[  8] = "Nur das obere Halbbild";
			result[  9] = "Auflösung";
			result[ 10] = "Video-Frame konnte nicht gelesen werden.";
			result[ 11] = "Nur das untere Halbbild";
			result[ 12] = "Zeitverschiebung";
			result[ 13] = "Startposition";
			result[ 14] = "Medium Offline";
			result[ 15] = "Video";
			result[ 16] = "nach unten verschieben";
			result[ 17] = "Wiedergabe-Optionen";
			result[ 18] = "Interlace Optionen";
			result[ 19] = "Beide Halbbilder";
			result[ 20] = "Pfad";
			result[ 21] = "Endposition";
			result[ 22] = "Geringe Latenzzeit";
			result[ 23] = "Vorschau Wiedergabe";
			result[ 24] = "Quellpfad";
			result[ 25] = "Veränderte Parameter werden während der Wiedergabe schneller anzeigen.\r\nDas kann die Echtzeit-Wiedergabe stören.";
			result[ 26] = "Laufzeit";
			result[ 27] = "nach oben verschieben";
			result[ 28] = "par";
			result[ 29] = "Wiedergabe Details anzeigen";
			result[ 30] = "Entfernen";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_es()
		{
			string[] result;
			// Spanish translates every slot except the shared tokens "f/s" at slot 2 and "par" at
			// slot 28, which read as in English.
			result = new string[31];
			result[  0] = "Para mejorar la reproducción en tiempo real, se reducirá la resolución.";
			result[  1] = "Velocidad alta";
			result[  2] = "f/s";
			result[  3] = "Resolución más pequeña permitida";
			result[  4] = "Propiedades";
			result[  5] = "Nombre";
			result[  6] = "Añadir";
			result[  7] = "Usando una mayor velocidad de reproducción si el vídeo lo admite.";
			result[  8] = "Solo campo superior";
			result[  9] = "Resolución";
			result[ 10] = "No se pudo leer el fotograma de vídeo.";
			result[ 11] = "Solo campo inferior";
			result[ 12] = "Desplazamiento de tiempo";
			result[ 13] = "Corte inicial";
			result[ 14] = "Multimedia fuera de línea";
			result[ 15] = "Vídeo";
			result[ 16] = "Mover abajo";
			result[ 17] = "Opciones de reproducción";
			result[ 18] = "Opciones de entrelazado";
			result[ 19] = "Ambos campos";
			result[ 20] = "Ruta";
			result[ 21] = "Corte final";
			result[ 22] = "Baja latencia";
			result[ 23] = "Ver reproducción";
			result[ 24] = "Ruta de origen";
			result[ 25] = "Mostrar parámetros modificados durante la reproducción más rápido.\r\nEsto puede interferir con la reproducción en tiempo real.";
			result[ 26] = "Duración";
			result[ 27] = "Mover arriba";
			result[ 28] = "par";
			result[ 29] = "Mostrar detalles de reproducción";
			result[ 30] = "Eliminar";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_nl()
		{
			string[] result;
			// The Dutch table translates only the name, add, resolution, frame error, path, source
			// path, duration and remove slots. The other slots carry the English strings
			// unchanged.
			result = new string[31];
			result[  0] = "For a better real time playback the resolution will be reduced.";
			result[  1] = "High Rate";
			result[  2] = "f/s";
			result[  3] = "Smaller resolution permitted";
			result[  4] = "Properties";
			result[  5] = "Naam";
			result[  6] = "Toevoegen";
			result[  7] = "Using a higher playback rate if the video supports this.";
			result[  8] = "Only Top Field";
			result[  9] = "Resolutie";
			result[ 10] = "Videoframe kon niet gelezen worden.";
			result[ 11] = "Only Bottom Field";
			result[ 12] = "Time Offset";
			result[ 13] = "In";
			result[ 14] = "Media Offline";
			result[ 15] = "Video";
			result[ 16] = "Move Down";
			result[ 17] = "Playback Options";
			result[ 18] = "Interlace Options";
			result[ 19] = "Both Fields";
			result[ 20] = "Pad";
			result[ 21] = "Out";
			result[ 22] = "Low latency";
			result[ 23] = "Preview Playback";
			result[ 24] = "Bronpad";
			result[ 25] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
			result[ 26] = "Duur";
			result[ 27] = "Move Up";
			result[ 28] = "par";
			result[ 29] = "Playback show details";
			result[ 30] = "Verwijderen";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_pl()
		{
			string[] result;
			// The Polish table uses its own frame-rate unit at slot 2 instead of "f/s", and has
			// its own words for the cut points at slots 13 and 21. Many other slots, source path
			// at 24 among them, keep the English text.
			result = new string[31];
			result[  0] = "For a better real time playback the resolution will be reduced.";
			result[  1] = "High Rate";
			result[  2] = "k/s";
			result[  3] = "Smaller resolution permitted";
			result[  4] = "Properties";
			result[  5] = "Nazwa";
			result[  6] = "Dodaj";
			result[  7] = "Using a higher playback rate if the video supports this.";
			result[  8] = "Only Top Field";
			result[  9] = "Rozdzielczość";
			result[ 10] = "Nie udało się odczytać kadru video.";
			result[ 11] = "Only Bottom Field";
			result[ 12] = "Time Offset";
			result[ 13] = "Wejście";
			result[ 14] = "Media Offline";
			result[ 15] = "Video";
			result[ 16] = "Move Down";
			result[ 17] = "Playback Options";
			result[ 18] = "Interlace Options";
			result[ 19] = "Both Fields";
			result[ 20] = "Ścieżka";
			result[ 21] = "Wyjście";
			result[ 22] = "Low latency";
			result[ 23] = "Preview Playback";
			result[ 24] = "Source Path";
			result[ 25] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
			result[ 26] = "Czas trwania";
			result[ 27] = "Move Up";
			result[ 28] = "par";
			result[ 29] = "Playback show details";
			result[ 30] = "Usuń";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_fr()
		{
			string[] result;
			// French translates most slots and uses its own unit at slot 2, while slots 13 and 21
			// keep "In" and "Out" as in English.
			result = new string[31];
			result[  0] = "La résolution sera réduite pour une meilleure lecture en temps réel.";
			result[  1] = "Haut débit";
			result[  2] = "i/s";
			result[  3] = "Résolution inférieure autorisée";
			result[  4] = "Propriétés";
			result[  5] = "Nom";
			result[  6] = "Ajouter";
			result[  7] = "Utiliser un débit de lecture plus élevé si la vidéo le prend en charge.";
			result[  8] = "Uniquement le champ du haut";
			result[  9] = "Résolution";
			result[ 10] = "Impossible de lire l’image vidéo.";
			result[ 11] = "Uniquement le champ du bas";
			result[ 12] = "Décalage de temps";
			result[ 13] = "In";
			result[ 14] = "Contenu multimédia hors ligne";
			result[ 15] = "Vidéo";
			result[ 16] = "Déplacer vers le bas";
			result[ 17] = "Options de lecture";
			result[ 18] = "Options d'interface";
			result[ 19] = "Les deux champs";
			result[ 20] = "Chemin";
			result[ 21] = "Out";
			result[ 22] = "Faible latence";
			result[ 23] = "Aperçu de lecture";
			result[ 24] = "Chem. source";
			result[ 25] = "Afficher plus rapidement les paramètres modifiés durant la lecture.\r\nCela peut perturber la lecture en temps réel.";
			result[ 26] = "Durée";
			result[ 27] = "Déplacer vers le haut";
			result[ 28] = "par";
			result[ 29] = "Afficher les détails de la lecture";
			result[ 30] = "Supprimer";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_it()
		{
			string[] result;
			// Italian translates every slot except "f/s" at slot 2 and "par" at slot 28.
			result = new string[31];
			result[  0] = "Per migliorare la riproduzione in tempo reale sarà ridotta la risoluzione.";
			result[  1] = "Alta frequenza";
			result[  2] = "f/s";
			result[  3] = "Consentita risoluzione inferiore";
			result[  4] = "Proprietà";
			result[  5] = "Nome";
			result[  6] = "Aggiungi";
			result[  7] = "Utilizzo di una frequenza di riproduzione maggiore se il video lo supporta.";
			result[  8] = "Solo campo in alto";
			result[  9] = "Risoluzione";
			result[ 10] = "Il fotogramma video non può essere letto.";
			result[ 11] = "Solo campo in basso";
			result[ 12] = "Differenza orario";
			result[ 13] = "In Entrata";
			result[ 14] = "Media offline";
			result[ 15] = "Video";
			result[ 16] = "Sposta giù";
			result[ 17] = "Opzioni di riproduzione";
			result[ 18] = "Opzioni di interlacciamento";
			result[ 19] = "Entrambi i campi";
			result[ 20] = "Percorso";
			result[ 21] = "In Uscita";
			result[ 22] = "Bassa latenza";
			result[ 23] = "Anteprima riproduzione";
			result[ 24] = "Percorso sorgente";
			result[ 25] = "Mostra più velocemente i parametri modificati durante la riproduzione.\r\nQuesta impostazione può interferire con la riproduzione in tempo reale.";
			result[ 26] = "Durata";
			result[ 27] = "Sposta su";
			result[ 28] = "par";
			result[ 29] = "Mostra dettagli riproduzione";
			result[ 30] = "Rimuovi";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_pt()
		{
			string[] result;
			// Reached for any "pt" system not paired with "BR". The table shares slots 5, 6, 9,
			// 24, 26 and 30 with the ptbr builder but differs at slots 2, 10, 13, 20 and 21, so
			// the two tables must be edited separately.
			result = new string[31];
			result[  0] = "For a better real time playback the resolution will be reduced.";
			result[  1] = "High Rate";
			result[  2] = "f/s";
			result[  3] = "Smaller resolution permitted";
			result[  4] = "Properties";
			result[  5] = "Nome";
			result[  6] = "Adicionar";
			result[  7] = "Using a higher playback rate if the video supports this.";
			result[  8] = "Only Top Field";
			result[  9] = "Resolução";
			result[ 10] = "O frame de vídeo não pôde ser lido.";
			result[ 11] = "Only Bottom Field";
			result[ 12] = "Time Offset";
			result[ 13] = "Em";
			result[ 14] = "Media Offline";
			result[ 15] = "Vídeo";
			result[ 16] = "Mover para baixo";
			result[ 17] = "Playback Options";
			result[ 18] = "Interlace Options";
			result[ 19] = "Both Fields";
			result[ 20] = "Caminho";
			result[ 21] = "Fora";
			result[ 22] = "Low latency";
			result[ 23] = "Ver reprodução";
			result[ 24] = "Localização de origem";
			result[ 25] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
			result[ 26] = "Duração";
			result[ 27] = "Mover para cima";
			result[ 28] = "par";
			result[ 29] = "Playback show details";
			result[ 30] = "Remover";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_ja()
		{
			string[] result;
			// Japanese translates every slot except "f/s" at slot 2 and "par" at slot 28.
			result = new string[31];
			result[  0] = "リアルタイム再生を向上するには、解像度を下げてください。";
			result[  1] = "高速";
			result[  2] = "f/s";
			result[  3] = "より低い解像度を許可";
			result[  4] = "プロパティ";
			result[  5] = "名前";
			result[  6] = "追加";
			result[  7] = "ビデオがこれに対応している場合は、高速な再生速度を使用します。";
			result[  8] = "上部フィーﾙドのみ";
			result[  9] = "解像度";
			result[ 10] = "ビデオフレームを読み込むことができませんでした。";
			result[ 11] = "下部フィーﾙドのみ";
			result[ 12] = "トリムオフセット";
			result[ 13] = "イン点";
			result[ 14] = "メディアオフライン";
			result[ 15] = "ビデオ";
			result[ 16] = "下へ移動";
			result[ 17] = "再生オプション";
			result[ 18] = "インタレースオプション";
			result[ 19] = "両方のフィーﾙド";
			result[ 20] = "パス";
			result[ 21] = "アウト点";
			result[ 22] = "低レイテンシー";
			result[ 23] = "プレビュー再生";
			result[ 24] = "素材パス";
			result[ 25] = "高速再生中に変更されたパラメータを表示します。\r\nこれはリアルタイム再生を妨害することがあります。";
			result[ 26] = "長さ";
			result[ 27] = "上へ移動";
			result[ 28] = "par";
			result[ 29] = "詳細を表示して再生";
			result[ 30] = "除去";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_zhcn()
		{
			string[] result;
			// Used for "zh" with "CN" and for "zh" with any country other than "TW". Besides the
			// slots translated in zhtw, it also replaces the unit at slot 2 and the "par" token at
			// slot 28.
			result = new string[31];
			result[  0] = "For a better real time playback the resolution will be reduced.";
			result[  1] = "High Rate";
			result[  2] = "帧/秒";
			result[  3] = "Smaller resolution permitted";
			result[  4] = "Properties";
			result[  5] = "名称";
			result[  6] = "添加";
			result[  7] = "Using a higher playback rate if the video supports this.";
			result[  8] = "Only Top Field";
			result[  9] = "分辨率";
			result[ 10] = "无法读取视频帧。";
			result[ 11] = "Only Bottom Field";
			result[ 12] = "Time Offset";
			result[ 13] = "剪切开始位置";
			result[ 14] = "Media Offline";
			result[ 15] = "视频";
			result[ 16] = "Move Down";
			result[ 17] = "Playback Options";
			result[ 18] = "Interlace Options";
			result[ 19] = "Both Fields";
			result[ 20] = "路径";
			result[ 21] = "剪切结束位置";
			result[ 22] = "Low latency";
			result[ 23] = "Preview Playback";
			result[ 24] = "Source Path";
			result[ 25] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
			result[ 26] = "时长";
			result[ 27] = "Move Up";
			result[ 28] = "像素宽高比";
			result[ 29] = "Playback show details";
			result[ 30] = "删除";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_zhtw()
		{
			string[] result;
			// Reached only through the "zh" plus "TW" pair. Its translated slots are 5, 6, 9, 10,
			// 13, 15, 20, 21, 26 and 30, and the rest read as in English.
			result = new string[31];
			result[  0] = "For a better real time playback the resolution will be reduced.";
			result[  1] = "High Rate";
			result[  2] = "f/s";
			result[  3] = "Smaller resolution permitted";
			result[  4] = "Properties";
			result[  5] = "名稱";
			result[  6] = "新增";
			result[  7] = "Using a higher playback rate if the video supports this.";
			result[  8] = "Only Top Field";
			result[  9] = "解析度";
			result[ 10] = "無法讀取視訊畫格。";
			result[ 11] = "Only Bottom Field";
			result[ 12] = "Time Offset";
			result[ 13] = "開始";
			result[ 14] = "Media Offline";
			result[ 15] = "視訊";
			result[ 16] = "Move Down";
			result[ 17] = "Playback Options";
			result[ 18] = "Interlace Options";
			result[ 19] = "Both Fields";
			result[ 20] = "路徑";
			result[ 21] = "結束";
			result[ 22] = "Low latency";
			result[ 23] = "Preview Playback";
			result[ 24] = "Source Path";
			result[ 25] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
			result[ 26] = "時間長度";
			result[ 27] = "Move Up";
			result[ 28] = "par";
			result[ 29] = "Playback show details";
			result[ 30] = "移除";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_kokr()
		{
			string[] result;
			// Used for "ko" with any country. It translates the same set of slots as the zhtw
			// table and leaves the others in English.
			result = new string[31];
			result[  0] = "For a better real time playback the resolution will be reduced.";
			result[  1] = "High Rate";
			result[  2] = "f/s";
			result[  3] = "Smaller resolution permitted";
			result[  4] = "Properties";
			result[  5] = "이름";
			result[  6] = "추가";
			result[  7] = "Using a higher playback rate if the video supports this.";
			result[  8] = "Only Top Field";
			result[  9] = "해상도";
			result[ 10] = "비디오 프레임을 읽을 수 없습니다.";
			result[ 11] = "Only Bottom Field";
			result[ 12] = "Time Offset";
			result[ 13] = "입력";
			result[ 14] = "Media Offline";
			result[ 15] = "비디오";
			result[ 16] = "Move Down";
			result[ 17] = "Playback Options";
			result[ 18] = "Interlace Options";
			result[ 19] = "Both Fields";
			result[ 20] = "경로";
			result[ 21] = "출력";
			result[ 22] = "Low latency";
			result[ 23] = "Preview Playback";
			result[ 24] = "Source Path";
			result[ 25] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
			result[ 26] = "기간";
			result[ 27] = "Move Up";
			result[ 28] = "par";
			result[ 29] = "Playback show details";
			result[ 30] = "제거";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_ptbr()
		{
			string[] result;
			// Chosen only by the "pt" plus "BR" pair, which is tested before the plain "pt"
			// language check.
			result = new string[31];
			result[  0] = "For a better real time playback the resolution will be reduced.";
			result[  1] = "High Rate";
			// This unit differs from the "f/s" used in the pt table at the same slot.
			result[  2] = "q/s";
			result[  3] = "Smaller resolution permitted";
			result[  4] = "Properties";
			result[  5] = "Nome";
			result[  6] = "Adicionar";
			result[  7] = "Using a higher playback rate if the video supports this.";
			result[  8] = "Only Top Field";
			result[  9] = "Resolução";
			result[ 10] = "Não foi possível ler o fotograma do vídeo.";
			result[ 11] = "Only Bottom Field";
			result[ 12] = "Time Offset";
			result[ 13] = "Corte inicial";
			result[ 14] = "Media Offline";
			result[ 15] = "Vídeo";
			result[ 16] = "Mover para baixo";
			result[ 17] = "Playback Options";
			result[ 18] = "Interlace Options";
			result[ 19] = "Both Fields";
			result[ 20] = "Localização";
			result[ 21] = "Corte final";
			result[ 22] = "Low latency";
			result[ 23] = "Ver reprodução";
			result[ 24] = "Localização de origem";
			result[ 25] = "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.";
			result[ 26] = "Duração";
			result[ 27] = "Mover para cima";
			result[ 28] = "par";
			result[ 29] = "Playback show details";
			result[ 30] = "Remover";
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] CreateTextArray_NULL()
		{
			string[] result;
			// Placeholder table built when no culture codes are known. Each slot holds its own
			// index between question marks, so slot 7 reads "?7?" and slot 30 reads "?30?". A
			// control showing this text therefore reveals which slot it reads.
			result = new string[31];
			// The loop bound must equal the array size and the slot count of the other builders. A
			// smaller bound would leave null entries at the end.
			for (int i = 0; i < 31; ++i)  result[i] = string.Format("?{0}?", i);
			return result;
		}

		// ---------------------------------------------------------------------

		private static string[] TextArray
		{
			get
			{
				// Lazy load: the first read runs CreateTextArray and stores the result, and later
				// reads find it non-null and return the cached array. The check and the store are
				// not synchronized, so concurrent first reads can each build a table, and the last
				// store is the one kept.
				if (mTextArray == null)  mTextArray = CreateTextArray();
				// Callers receive the cached array itself, and it is private, so only the
				// properties below index into it.
				return mTextArray;
			}
		}

		// ---------------------------------------------------------------------

		/// <summary>
		/// Localized text for: "For a better real time..."
		/// </summary>
		public static string Txt_ToolTip_SmallerResolutionPermitted_CAB05B0E123B4E2FBC9016860ECED674
		{
			// Slot 0. Each property returns a fixed index of TextArray, and the index, not the
			// property name, decides which text comes back, so this number must match slot 0 in
			// every builder. DebuggerStepThrough makes the debugger step over this getter instead
			// of into it.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  0]; }
		}

		/// <summary>
		/// Localized text for: "High Rate"
		/// </summary>
		public static string Txt_Button_HighRate_7E9CE20FF4034E7B9E84FC75EA1511FF
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  1]; }
		}

		/// <summary>
		/// Localized text for: "f/s"
		/// </summary>
		public static string Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755
		{
			// Slot 2 is a unit that the pl, fr, zhcn and ptbr tables replace with a local form, so
			// code that formats around it cannot rely on the text being "f/s".
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  2]; }
		}

		/// <summary>
		/// Localized text for: "Smaller resolution permitted"
		/// </summary>
		public static string Txt_Button_SmallerResolutionPermitted_76C3DA2314674FDFBBFD74E23CF4AA40
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  3]; }
		}

		/// <summary>
		/// Localized text for: "Properties"
		/// </summary>
		public static string Txt_Button_Properties_2271A02442BB41B3A42E7A0F15269FF3
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  4]; }
		}

		/// <summary>
		/// Localized text for: "Name"
		/// </summary>
		public static string Txt_Status_Name_7422BD323035441BA283237680AD7490
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  5]; }
		}

		/// <summary>
		/// Localized text for: "Add"
		/// </summary>
		public static string Txt_Button_Add_BEE54634A36D465A80F5B2D9C795CAD4
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  6]; }
		}

		/// <summary>
		/// Localized text for: "Using a higher playback rate if the..."
		/// </summary>
		public static string Txt_ToolTip_HighRate_8D4D7C3B9DCA4395B09213C7E3EE99FD
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  7]; }
		}

		/// <summary>
		/// Localized text for: "Only Top Field"
		/// </summary>
		public static string Txt_ListOption_OnlyTopField_C45F0840129C45408D34CADA02BDF8EE
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  8]; }
		}

		/// <summary>
		/// Localized text for: "Resolution"
		/// </summary>
		public static string Txt_Status_Resolution_BF1E38441A4D4253B5CFC048356DDA65
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[  9]; }
		}

		/// <summary>
		/// Localized text for: "Video frame could not be read."
		/// </summary>
		public static string Txt_Dialog_VidFrameCouldNotRead_EB9A074B15C9463EAFDF151FF027E776
		{
			// Slot 10. Reading this or any other property first is what triggers the one-time
			// table build.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 10]; }
		}

		/// <summary>
		/// Localized text for: "Only Bottom Field"
		/// </summary>
		public static string Txt_ListOption_OnlyBottomField_26F9EB502BE64C2BA34110EAD274C9EA
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 11]; }
		}

		/// <summary>
		/// Localized text for: "Time Offset"
		/// </summary>
		public static string Txt_Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 12]; }
		}

		/// <summary>
		/// Localized text for: "In"
		/// </summary>
		public static string Txt_Status_CutIn_21D24A5643A749AA8D99F25D0490445B
		{
			// Slots 13 and 21 form the cut-point pair. Their texts range from the two-letter
			// English "In" to multi-word phrases in the de and es tables.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 13]; }
		}

		/// <summary>
		/// Localized text for: "Media Offline"
		/// </summary>
		public static string Txt_Status_MediaOffline_D54C135DC7BB4159B49217B63F103F86
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 14]; }
		}

		/// <summary>
		/// Localized text for: "Video"
		/// </summary>
		public static string Txt_Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 15]; }
		}

		/// <summary>
		/// Localized text for: "Move Down"
		/// </summary>
		public static string Txt_Button_MoveDown_824FC97166964660891CA1E713D2B43D
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 16]; }
		}

		/// <summary>
		/// Localized text for: "Playback Options"
		/// </summary>
		public static string Txt_Standard_PlaybackOptions_6CB29176E4B54F0A8DF3A3636BFCF92F
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 17]; }
		}

		/// <summary>
		/// Localized text for: "Interlace Options"
		/// </summary>
		public static string Txt_Standard_InterlaceOptions_CE42F07A034C4560A1164E43B4B25DAA
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 18]; }
		}

		/// <summary>
		/// Localized text for: "Both Fields"
		/// </summary>
		public static string Txt_ListOption_BothFields_E465A07EC58643D0BA0E8C1D223BB79A
		{
			// Slots 8, 11 and 19 are the three field choices. They read in English in exactly the
			// tables where slot 18, the heading above them, is also English.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 19]; }
		}

		/// <summary>
		/// Localized text for: "Path"
		/// </summary>
		public static string Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 20]; }
		}

		/// <summary>
		/// Localized text for: "Out"
		/// </summary>
		public static string Txt_Status_CutOut_788B2384E756456480D5579D4236E5EA
		{
			// Slot 21, the counterpart of slot 13.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 21]; }
		}

		/// <summary>
		/// Localized text for: "Low latency"
		/// </summary>
		public static string Txt_Button_LowLatency_ACD09884A79A4AD995B94C5A0290F9C2
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 22]; }
		}

		/// <summary>
		/// Localized text for: "Preview Playback"
		/// </summary>
		public static string Txt_Status_PreviewPlayback_AF486C9C7976476B8361C3E336988867
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 23]; }
		}

		/// <summary>
		/// Localized text for: "Source Path"
		/// </summary>
		public static string Txt_Status_SourcePath_34E9B0A06A5847A9A765DDABC0FCEBE9
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 24]; }
		}

		/// <summary>
		/// Localized text for: "Show changed parameters..."
		/// </summary>
		public static string Txt_ToolTip_LowLatency_73E564A7B93D4A35863F2A331E3ACF8E
		{
			// Slot 25 is the only slot that holds an embedded CR LF line break, and it does so in
			// every table.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 25]; }
		}

		/// <summary>
		/// Localized text for: "Duration"
		/// </summary>
		public static string Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 26]; }
		}

		/// <summary>
		/// Localized text for: "Move Up"
		/// </summary>
		public static string Txt_Button_MoveUp_E71CB7D7492C4EEEAEA80A582443FA1C
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 27]; }
		}

		/// <summary>
		/// Localized text for: "par"
		/// </summary>
		public static string Txt_Unit_ShortPar_8FA0A5EDC5F64FC38C2D6691D452473A
		{
			// Slot 28 reads "par" in every table except zhcn, which puts its own term in that
			// place.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 28]; }
		}

		/// <summary>
		/// Localized text for: "Playback show details"
		/// </summary>
		public static string Txt_Button_PlaybackShowDetails_E6EEE0EE53164B6AABF1FB53681D0F46
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 29]; }
		}

		/// <summary>
		/// Localized text for: "Remove"
		/// </summary>
		public static string Txt_Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78
		{
			// Slot 30 is the last of the 31 slots. A new text would go at slot 31 and needs the
			// array size raised to 32 in every builder, including the loop bound in
			// CreateTextArray_NULL, plus a new property returning index 31.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return TextArray[ 30]; }
		}

	}
}
