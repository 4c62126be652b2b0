/*
 * Turns the current language index into UI text for menus, battle results, chest names, unit names
 * and unit stat labels. Most members pair a static string array, listed in a fixed language order,
 * with a method that reads Manager.instance.getLanguageIndex() and returns the entry at that
 * position. The remaining methods pass the same index into tables held by TranslationText0 through
 * TranslationText5. No lookup keeps its answer, so each call reflects the index current at that
 * moment, while text fetched earlier stays in the old language. A few methods return fixed English
 * text and never read the index.
 */
using UnityEngine;

/// <summary>
/// Every member shown is static even though the class derives from MonoBehaviour, so callers write
/// TranslationText.Unlock() and similar calls directly and no component instance is needed. Nearly
/// every method dereferences Manager.instance, so that singleton must be assigned before the first
/// lookup, or the access throws NullReferenceException.
/// </summary>
public class TranslationText : MonoBehaviour
{
    /// <summary>
    /// Static array initialisers run once, when the type is first used, not on each call. This
    /// table holds 26 entries, so valid indexes are 0 to 25: position 0 is "Unlock" and position 6
    /// is "Déverrouillez". One shared index selects from every table, so a language added later has
    /// to go at the same position in each table. Otherwise that index picks a different language in
    /// some tables or runs past their end.
    /// </summary>
    static string[] UnlockTranslations = {"Unlock", "开锁", "فتح", "Kilidi aç", "আনলক করুন", "I-unlock", "Déverrouillez", "Freischalten", "अनलॉक", "Membuka kunci", "Sbloccare", "アンロック", "터놓다", "Vekirin", "خلاص کړئ", "باز کردن", "Odblokuj", "destravar", "ਲਾਕ", "отпереть", "desbloquear", "திறக்க", "ปลดล็อค", "Kilidini aç", "انلاک", "mở khóa"};
    /// <summary>
    /// Returns the slot at the current language index with no bounds check or fallback. An index of
    /// 6 gives "Déverrouillez", and an index of 26 or above, or a negative one, makes the array
    /// access throw IndexOutOfRangeException.
    /// </summary>
    public static string Unlock()
    {
        return UnlockTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Unlike its neighbours, this returns the same English word for every language and never
    /// touches Manager. It therefore also works before Manager.instance has been assigned.
    /// </summary>
    public static string Language()
    {
        return "Language";
    }

    /// <summary>
    /// Same positional layout as the Unlock table: position 0 holds "Open" and position 7 holds
    /// "Öffnen".
    /// </summary>
    static string[] OpenTranslations = { "Open", "打开", "افتح", "açıq", "খোলা", "bukas", "Ouvrez", "Öffnen", "खुला", "Buka", "Aperto", "開いた", "열다", "Vekirî", "د پرانیستې", "باز کن", "Otwórz", "Aberto", "ਓਪਨ", "открыто", "Abierto", "திறந்த", "เปิด", "Açık", "کھولیں", "Mở" };
    /// <summary>
    /// With a language index of 7 this returns "Öffnen". With 0 it returns "Open". The index is
    /// read fresh on each call.
    /// </summary>
    public static string Open()
    {
        return OpenTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Not enough gems!" and position 19 is "Не хватает драгоценных камней!".
    /// Entries keep their own trailing punctuation, so callers get the exclamation mark as part of
    /// the text.
    /// </summary>
    static string[] NotEnoughGemsTranslations = {"Not enough gems!", "没有足够的宝石！", "لا يكفي الأحجار الكريمة!", "Az daşlar!", "পর্যাপ্ত রত্ন!", "Hindi sapat na hiyas!", "Vous n’avez pas assez de pierres précieuses!", "Nicht genug Edelsteine!", "पर्याप्त नहीं जवाहरात!", "Tidak cukup permata!", "Non abbastanza gemme!", "十分ではない宝石！", "충분하지 보석!", "gems ne bes!", "کافي نه قيمتي!", "سنگهای کافی نیست!", "Nie masz wystarczającej liczby klejnotów!", "Não o suficiente gemas!", "ਕਾਫ਼ੀ ਨਾ ਹੀਰੇ!", "Не хватает драгоценных камней!", "No hay suficientes piedras preciosas!", "போதாது கற்கள்!", "อัญมณีไม่พอ!", "Yeterli taşlar!", "کافی نہیں جواہرات!", "Không đủ đá quý!"};
    /// <summary>
    /// Looks up the gem message for the current language. An index of 19 returns "Не хватает
    /// драгоценных камней!".
    /// </summary>
    public static string NotEnoughGems()
    {
        return NotEnoughGemsTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Capitalisation comes from the table, not from the lookup: position 0 is the lower-case "tap
    /// to confirm", while the TapToContinue table starts with "Tap to continue". Position 10 is
    /// "toccare per confermare".
    /// </summary>
    static string[] TapToConfirmTranslations = {"tap to confirm", "点击确认", "انقر للتأكيد", "təsdiq kran", "নিশ্চিত করতে আলতো চাপুন", "i-tap upang kumpirmahin", "Appuyez ici pour confirmer votre choix", "bestätigen Sie", "पुष्टि करने के लिए नल", "tekan untuk mengkonfirmasi", "toccare per confermare", "確認するためにタップ", "확인을 누릅니다", "tap ji mere", "د تایید tap", "شیر برای تایید", "Dotknij, aby potwierdzić", "toque em para confirmar", "ਪੁਸ਼ਟੀ ਕਰਨ ਲਈ ਟੈਪ ਕਰੋ", "нажмите, чтобы подтвердить", "toque para confirmar", "உறுதிப்படுத்த தட்டி", "แตะเพื่อยืนยัน", "onaylamak için dokunun", "تصدیق کرنے کے لئے تھپتھپائیں", "nhấn để xác nhận" };
    /// <summary>
    /// Returns the confirm prompt at the current index. An index of 10 yields "toccare per
    /// confermare".
    /// </summary>
    public static string TapToConfirm()
    {
        return TapToConfirmTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Tables may repeat text. Positions 0, 3 and 13 all hold "Open Now". The lookup goes only by
    /// position, so duplicates do not disturb it, and replacing one of them leaves the others
    /// unchanged.
    /// </summary>
    static string[] OpenNowTranslations = { "Open Now", "现在打开", "مفتوح الان", "Open Now", "এখন খুলুন", "bukas Ngayon", "Ouvrez maintenant", "Jetzt geöffnet", "अब खोलो", "Buka sekarang", "Aperto adesso", "営業中", "지금 열다", "Open Now", "د پرانیستې اوس", "اکنون باز", "Otwórz teraz", "Abra agora", "ਹੁਣ ਓਪਨ", "Открой сейчас", "Abierto ahora", "இப்போது திற", "เปิดเดี๋ยวนี้", "Şimdi aç", "اب کھولیں", "Mở ngay bây giờ" };
    /// <summary>
    /// With index 3 or 13 this returns "Open Now", the same text as index 0.
    /// </summary>
    public static string OpenNow()
    {
        return OpenNowTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 16 is "Połączenie do przeciwnika stracone!". Each message is stored whole per
    /// language rather than assembled from parts, so word order is set entirely by the entry.
    /// </summary>
    static string[] ConnectionToOpponentLostTranslations = {"Connection to opponent lost!", "连接到对手丢了！", "اتصال الخصم المفقودة!", "rəqibinə Connection itirdi!", "প্রতিপক্ষের সঙ্গে যোগাযোগ বিচ্ছিন্ন!", "Koneksyon sa kalaban nawala!", "Connexion à l’adversaire a été interrompue!", "Verbindung zum Gegner verloren!", "प्रतिद्वंद्वी से कनेक्शन टूट गया!", "Koneksi ke lawan hilang!", "Collegamento al avversario ha perso!", "相手への接続が失われました！", "상대에 대한 연결이 끊어!", "Connection ji bo muxalîfan bi dest!", "ته د سیال په تړاو له لاسه!", "اتصال به حریف از دست داده!", "Połączenie do przeciwnika stracone!", "A ligação ao oponente perdeu!", "ਵਿਰੋਧੀ ਨੂੰ ਕੁਨੈਕਸ਼ਨ ਖਤਮ ਹੋ!", "Подключение к противнику потеряно!", "La conexión al oponente perdió!", "எதிரியை உடனான இணைப்பு துண்டிக்கப்பட்டது!", "เชื่อมต่อไปยังฝ่ายตรงข้ามหายไป!", "rakibe Bağlantı kaybetti!", "مخالف پر کنکشن کھو!", "Kết nối với đối thủ bị mất!" };
    /// <summary>
    /// Returns the lost-connection message at the current index, for example the Polish text at
    /// position 16.
    /// </summary>
    public static string ConnectionToOpponentLost()
    {
        return ConnectionToOpponentLostTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 6 is "Appuyez ici pour continuer" and position 20 is "Pulse para continuar".
    /// </summary>
    static string[] TapToContinueTranslations = {"Tap to continue", "点击继续", "إضغط للإستمرار", "Davam etmək üçün dokunun", "চালিয়ে যেতে আলতো চাপুন", "I-tap upang magpatuloy", "Appuyez ici pour continuer", "Tippen Sie, um fortzufahren", "जारी रखने के लिए दबाएं", "Ketuk untuk melanjutkan", "Tocca per continuare", "続けるにはタップ", "계속 눌러", "Tap berdewam", "tap ته دوام ورکړي", "برای ادامه ضربه بزنید", "Dotknij, aby kontynuować", "Clique para continuar", "ਜਾਰੀ ਰੱਖਣ ਲਈ ਟੈਪ ਕਰੋ", "Нажмите, чтобы продолжить", "Pulse para continuar", "தொடர, தட்டவும்", "แตะเพื่อดำเนินการต่อไป", "Devam etmek için hafifçe vurun", "جاری رکھنے کے لئے تھپتھپائیں", "Nhấn để tiếp tục" };
    /// <summary>
    /// With index 20 this returns "Pulse para continuar".
    /// </summary>
    public static string TapToContinue()
    {
        return TapToContinueTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 23 is "Tekrar denemek için tıkla". Position 0 starts with a capital, as in
    /// TapToContinue.
    /// </summary>
    static string[] TapToRetryTranslations = {"Tap to retry", "轻按以重试", "إضغط لإعادة المحاولة", "yeniden üçün dokunun", "পুনরায় চেষ্টা করতে আলতো চাপুন", "Tapikin upang subukang muli", "Appuyez ici pour réessayer", "Tippen Sie erneut zu versuchen", "फिर से कोशिश करने के लिये स्क्रीन को छुइए", "Ketuk untuk coba lagi", "Premi per riprovare", "再試行するにはタップして", "터치하여 재시도", "Tap, neynikeke", "ته retry tap", "برای تکرار دوباره کلیک کنید", "Dotknij, aby powtórzyć", "Toque para tentar novamente", "ਦੁਬਾਰਾ ਕੋਸ਼ਿਸ਼ ਕਰਨ ਲਈ ਟੈਪ ਕਰੋ", "Нажмите, чтобы повторить попытку", "Toque para volver a intentar", "மீண்டும் முயற்சிக்க தட்டவும்", "แตะเพื่อลองใหม่", "Tekrar denemek için tıkla", "دوبارہ کوشش کرنے کے لئے تھپتھپائیں", "Chạm để thử lại" };
    /// <summary>
    /// Returns the retry prompt at the current index, for example "Tekrar denemek için tıkla" for
    /// index 23.
    /// </summary>
    public static string TapToRetry()
    {
        return TapToRetryTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 25 is the last slot: "Đang cố gắng để kết nối ...". Trailing dots are part of each
    /// entry, so nothing here adds them.
    /// </summary>
    static string[] TryingToConnectTranslations = { "Trying to connect...", "正在尝试连接...", "تحاول الاتصال...", "qoşulmaq üçün çalışır ...", "সংযোগ স্থাপনের জন্য চেষ্টা করা হচ্ছে ...", "Sinusubukang upang kumonekta ...", "Connexion en cours...", "Versuche zu verbinden...", "कनेक्ट करने का प्रयास कर रहा है...", "Mencoba untuk menghubungkan ...", "Tentativo di connessione ...", "接続しようとすると...", "연결 시도 중 ...", "Hewl dide girêdanê ...", "هڅه کوي چې وصل ...", "در حال اتصال ...", "Spróbuj połączyć...", "Tentando se conectar...", "ਨਾਲ ਜੁੜਨ ਲਈ ਕੋਸ਼ਿਸ਼ ਕਰ ਰਿਹਾ ਹੈ ...", "Попытка подключения ...", "Intentando conectar...", "இணைக்க முயற்சிக்கிறது ...", "พยายามที่จะเชื่อมต่อ ...", "Bağlanmaya çalışılıyor...", "رابطہ قائم کرنے کی کوشش کر رہا ہے ...", "Đang cố gắng để kết nối ..." };
    /// <summary>
    /// With index 25, the highest valid value, this returns "Đang cố gắng để kết nối ...".
    /// </summary>
    public static string TryingToConnect()
    {
        return TryingToConnectTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Some entries embed "\r\n", so position 0 comes back as "Internet required." and "Please
    /// check your connection." on two lines. Other entries keep the whole message on one line, and
    /// the lookup returns each one unchanged.
    /// </summary>
    static string[] InternetRequiredPleaseCheckYourConnectionTranslations = {"Internet required.\r\nPlease check your connection.", "需要互联网。\r\n请检查您的网络连接。", "إنترنت المطلوبة. يرجى التحقق من اتصالك.", "Internet tələb olunur.\r\nkeçid edin.", "ইন্টারনেটের প্রয়োজন। আপনার সংযোগ চেক করুন।", "Internet kinakailangan.\r\nMangyaring suriin ang iyong koneksyon.", "Connexion internet recquise.\r\nMerci de vérifier votre connexion.", "Internet erforderlich.\r\nBitte überprüfen Sie die Verbindung.", "इंटरनेट की आवश्यकता है। अपने कनेक्शन की जांच करें।", "Internet diperlukan.\r\nSilakan periksa koneksi Anda.", "Internet richiesto.\r\nControlla la connessione.", "インターネットが必要。あなたの接続を確認してください。", "인터넷이 필요합니다.\r\n연결을 확인하시기 바랍니다.", "Internet pêwîst.\r\nJi kerema xwe ve girêdana xwe kontrol bike.", "د انټرنېټ ته اړتيا لري. لورينه وکړئ خپل د پیوستون وګوره.", "اینترنت مورد نیاز است. لطفا اتصال خود را تیک بزنید.", "Wymagany Internet.\r\nProszę sprawdź swoje połączenie.", "Internet necessário.\r\nPor favor, verifique sua conexão.", "ਇੰਟਰਨੈੱਟ ਦੀ ਲੋੜ ਹੈ.\r\nਆਪਣੇ ਕੁਨੈਕਸ਼ਨ ਚੈੱਕ ਕਰੋ ਜੀ.", "требуется Интернет.\r\nПожалуйста, проверьте подключение.", "requiere internet.\r\nPor favor, compruebe su conexión.", "இணைய தேவை.\r\nஉங்கள் இணைப்பை சரிபார்க்கவும்.", "อินเทอร์เน็ตไม่จำเป็นต้อง กรุณาตรวจสอบการเชื่อมต่อของคุณ", "İnternet gereklidir.\r\nbağlantınızı kontrol edin.", "انٹرنیٹ کی ضرورت ہے.\r\nآپ کے کنکشن کی جانچ کریں.", "cần Internet.\r\nVui lòng kiểm tra kết nối của bạn." };
    /// <summary>
    /// Returns the connection-required message at the current index. Any embedded CR LF pairs come
    /// through as they are stored.
    /// </summary>
    public static string InternetRequiredPleaseCheckYourConnection()
    {
        return InternetRequiredPleaseCheckYourConnectionTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Returns a whole array rather than one string. TranslationText1.FirstNameTranslations is
    /// indexed by the language index, and the element found there is itself a string array of names
    /// for that language. Its outer table therefore needs a slot for every language index.
    /// </summary>
    public static string[] FirstName()
    {
        return TranslationText1.FirstNameTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Same shape as FirstName: the current index selects one string array from
    /// TranslationText1.SurnameTranslations and returns it.
    /// </summary>
    public static string[] Surname()
    {
        return TranslationText1.SurnameTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Entries are mostly upper case. Position 11 holds "勝利" and position 3 holds "VICTORY",
    /// identical to position 0.
    /// </summary>
    static string[] VictoryTranslations = {"VICTORY", "胜利", "فوز", "VICTORY", "বিজয়", "tAGUMPAY", "LA VICTOIRE", "SIEG", "विजय", "KEMENANGAN", "VITTORIA", "勝利", "승리", "SERKEFTIN", "د نصرت", "VICTORY", "ZWYCIĘSTWO", "VITÓRIA", "ਜਿੱਤ", "ПОБЕДА", "VICTORIA", "வெற்றி", "ชัยชนะ", "ZAFER", "فتح", "CHIẾN THẮNG" };
    /// <summary>
    /// With index 11 this returns "勝利". With index 0 or 3 it returns "VICTORY".
    /// </summary>
    public static string Victory()
    {
        return VictoryTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Exhaustion has claimed the enemy!" and position 19 is "Враг истощен!".
    /// </summary>
    static string[] ExhaustionHasClaimedTheEnemyTranslations = { "Exhaustion has claimed the enemy!", "用尽声称敌人！", "ولم تعلن استنفاد العدو!", "Tükənmə düşmən iddia etdi!", "নি: শেষিত শত্রু দাবি করেছে!", "Pagkaubos ay na-claim ang kaaway!", "L'ennemi s’est épuisé!", "Erschöpfung hat den Feind behauptet!", "थकावट दुश्मन का दावा किया है!", "Kelelahan telah mengklaim musuh!", "Esaurimento ha rivendicato il nemico!", "枯渇は、敵を主張しています！", "소진은 적을 주장했다!", "Westiyayî, îdîa kir ku dijmin!", "ستومانتیا نه دی اخیستی د دښمن!", "خستگی ادعا کرده است دشمن!", "Wyczerpanie dopadło wroga!", "Exaustão reivindicou o inimigo!", "ਥਕਾਵਟ ਦਾ ਦੁਸ਼ਮਣ ਨੇ ਦਾਅਵਾ ਕੀਤਾ ਹੈ!", "Враг истощен!", "Agotamiento ha reclamado el enemigo!", "சோர்வு எதிரி கூறியிருப்பதால்!", "อ่อนเพลียได้อ้างศัตรู!", "Tükenme düşman üstlendi!", "تھکن دشمن دعوی کیا گیا ہے!", "Kiệt sức đã tuyên bố là kẻ thù!" };
    /// <summary>
    /// Returns the exhaustion message at the current language index.
    /// </summary>
    public static string ExhaustionHasClaimedTheEnemy()
    {
        return ExhaustionHasClaimedTheEnemyTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "We have captured the enemy flag!" and position 7 is "Wir haben die
    /// gegnerische Flagge erobert!".
    /// </summary>
    static string[] WeHaveCapturedTheEnemyFlagTranslations = { "We have captured the enemy flag!", "我们已经攻陷敌方旗帜！", "لقد استولت على علم العدو!", "Biz düşmən bayraq əsir var!", "আমরা শত্রুর পতাকা বন্দী করেছেন!", "Kami ay nakunan ang kaaway bandila!", "Nous avons capturé le drapeau de l’ennemi!", "Wir haben die gegnerische Flagge erobert!", "हम दुश्मन झंडा कब्जा कर लिया है!", "Kami telah menangkap bendera musuh!", "Abbiamo catturato la bandiera nemica!", "私たちは、敵の旗をキャプチャしています！", "우리는 적의 깃발을 캡처 한!", "Em ala dijmin dîl kirine!", "موږ نيولي دي د دښمن بیرغ!", "ما پرچم دشمن دستگیر کرده ایم!", "Zdobyliśmy flagę wroga!", "Nós capturamos a bandeira inimiga!", "ਸਾਨੂੰ ਦੁਸ਼ਮਣ ਨੂੰ ਫਲੈਗ ਕਬਜ਼ਾ ਕਰ ਲਿਆ ਹੈ!", "Мы захватили вражеский флаг!", "Hemos capturado la bandera enemiga!", "நாம் எதிரி கொடியை கைப்பற்றப்பட்ட!", "เราได้จับธงศัตรู!", "Biz düşman bayrağını ele geçirdi!", "ہم دشمن کے پرچم پر قبضہ کر لیا ہے!", "Chúng tôi đã chiếm được cờ của đối phương!" };
    /// <summary>
    /// With index 7 this returns "Wir haben die gegnerische Flagge erobert!".
    /// </summary>
    public static string WeHaveCapturedTheEnemyFlag()
    {
        return WeHaveCapturedTheEnemyFlagTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "The enemy is slain! Rejoice!" and position 16 is "Wróg pokonany!".
    /// </summary>
    static string[] TheEnemyIsSlainRejoiceTranslations = { "The enemy is slain! Rejoice!", "敌人被杀！麾！", "وقتل العدو! نبتهج!", "Düşmən öldürüldü! Sevinmək!", "শত্রু নিহত হয়! আনন্দ!", "Ang kaaway ay slain! Magsaya kayo!", "L'ennemi est mort! Bravo!", "Der Feind getötet! Jubeln!", "दुश्मन मारे गए है! आनन्द!", "musuh yang dibunuh! Bersuka cita!", "Il nemico viene ucciso! Rallegrarsi!", "敵が殺されます！喜べ！", "원수는 죽임! 기쁘게 하다!", "The dijmin kuştiyê heye! Kêfkirin!", "د دښمن د وژل شوي! خوشحاله شي!", "دشمن کشته شود! شادی کردن!", "Wróg pokonany!", "O inimigo está morto! Alegrar!", "ਦੁਸ਼ਮਣ ਨੂੰ ਮਾਰਿਆ ਹੈ! ਅਨੰਦ!", "Враг убит! Поздравляю!", "El enemigo está muerto! ¡Alegrarse!", "எதிரி கொல்லப்படுகிறார்! மகிழ்வுறுவாயாக!", "ศัตรูถูกสังหาร! ดีใจ!", "Düşman öldürülür! Sevinin!", "دشمن سے قتل کیا! خوش رہو!", "Kẻ thù bị giết! Hân hoan!" };
    /// <summary>
    /// Returns the slain-enemy message at the current index, for example "Wróg pokonany!" for index
    /// 16.
    /// </summary>
    public static string TheEnemyIsSlainRejoice()
    {
        return TheEnemyIsSlainRejoiceTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Positions 17 and 20 both hold "DERROTA", and positions 15 and 24 both hold "شکست". Each is a
    /// separate array element, so changing one leaves the other as it was.
    /// </summary>
    static string[] DefeatTranslations = { "DEFEAT", "打败", "هزيمة", "MƏĞLUB ETMƏK", "পরাজয়", "PAGKATALO", "LA DÉFAITE", "NIEDERLAGE", "हार", "MENGALAHKAN", "LA SCONFITTA", "敗北", "패배", "BINKETÎ", "د شکست", "شکست", "PORAŻKA", "DERROTA", "ਹਾਰ", "ПОРАЖЕНИЕ", "DERROTA", "தோல்வி", "พ่ายแพ้", "YENİLGİ", "شکست", "ĐÁNH BẠI" };
    /// <summary>
    /// With index 17 or 20 this returns "DERROTA". With 0 it returns "DEFEAT".
    /// </summary>
    public static string Defeat()
    {
        return DefeatTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Our troops are exhausted, we must retreat!" and position 6 is "Nos troupes
    /// sont épuisées, nous devons nous retirer!!".
    /// </summary>
    static string[] OurTroopsAreExhaustedWeMustRetreatTranslations = { "Our troops are exhausted, we must retreat!", "我们的军队都用尽，我们必须撤退！", "يتم استنفاد قواتنا، يجب علينا أن نتراجع!", "Bizim qoşunları canı, biz geri lazımdır!", "আমাদের সৈন্য ক্লান্ত হয়, আমরা পিছু হটতে হবে!", "Ang aming tropa ay naubos, kailangan naming retreat!", "Nos troupes sont épuisées, nous devons nous retirer!!", "Unsere Truppen erschöpft sind, ziehen wir müssen!", "हमारे सैनिकों को समाप्त हो रहे हैं, हम पीछे हटना चाहिए!", "pasukan kita habis, kita harus mundur!", "Le nostre truppe sono esauriti, dobbiamo ritirarsi!", "私たちの部隊が枯渇している、我々は退却しなければなりません！", "우리의 군대가 소진에게, 우리는 후퇴해야합니다!", "hêzên me nemayî bi, divê em vekiþandinê!", "زموږ ځواکونه ستومانه، موږ باید شاتګ!", "سربازان ما هستند خسته، ما باید عقب نشینی!", "Nasze oddziały są wyczerpane, musimy się wycofać!", "Nossas tropas estão esgotados, temos de recuar!", "ਸਾਡਾ ਫੌਜ ਥੱਕ ਰਹੇ ਹਨ, ਸਾਨੂੰ ਹਟਣਾ ਚਾਹੀਦਾ ਹੈ!", "Наши войска будут исчерпаны, мы должны отступить!", "se agotan nuestras tropas, hay que retirarse!", "எமது படையினர் தீர்ந்துவிட்டதும், நாங்கள் பின்வாங்க வேண்டும்!", "กองกำลังของเราถูกใช้จนหมดเราต้องล่าถอย!", "Birliklerimiz bitkin, biz çekilmek zorundadır!", "ہمارے فوجیوں ختم کر رہے ہیں، ہم پیچھے ہٹنا چاہیے!", "quân đội của chúng tôi đang kiệt sức, chúng ta phải rút lui!" };
    /// <summary>
    /// Returns the retreat message at the current index, with each entry's punctuation as stored.
    /// </summary>
    public static string OurTroopsAreExhaustedWeMustRetreat()
    {
        return OurTroopsAreExhaustedWeMustRetreatTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Shame be upon us, the enemy has captured our flag." and position 19 is
    /// "Позор, враг захватил наш флаг.".
    /// </summary>
    static string[] ShameBeUponUsTheEnemyHasCapturedOurFlagTranslations = { "Shame be upon us, the enemy has captured our flag.", "羞耻是在我们身上，敌人已经吸引了我们的标志。", "عار أن يكون علينا، واستولت على العدو رايتنا.", "Shame üzərimizə olsun, düşmən bayrağımızı işğal edib.", "লজ্জা আমাদের উপর হতে শত্রু আমাদের পতাকা কেড়ে নিয়েছে।", "Nakakahiya ay sumaatin ang kaaway ay nakunan ang aming flag.", "La honte!! L'ennemi a réussi à capturer notre drapeau.", "Schande über uns, hat der Feind unsere Fahne erobert.", "शर्म की बात है हम पर हो, दुश्मन हमारे ध्वज पर कब्जा कर लिया गया है।", "Malu atas kami, musuh telah menangkap bendera kita.", "Vergogna su di noi, il nemico ha catturato la nostra bandiera.", "恥は、私たちにも、敵は私たちの旗を獲得しています。", "부끄러운 우리에게 수, 원수는 우리의 깃발을 점령하고있다.", "Şerm ser me be, ya dijmin hatiye ala me girtin.", "شرم باندې موږ ته وي، د دښمن زموږ د بيرغ نيول شوي دي.", "شرم بر ما، دشمن است پرچم ما دستگیر شده است.", "Wstyd bardziej niz plaga boli, nieprzyjaciel zdobył naszą flagę...", "Vergonha em cima de nós, o inimigo capturou nossa bandeira.", "ਸ਼ਰਮ ਨਾਲ ਸਾਡੇ ਉੱਤੇ ਹੋਵੇ, ਦੁਸ਼ਮਣ ਨੂੰ ਸਾਡੇ ਫਲੈਗ ਕਬਜ਼ਾ ਕਰ ਲਿਆ ਗਿਆ ਹੈ.", "Позор, враг захватил наш флаг.", "La vergüenza caiga sobre nosotros, el enemigo ha capturado nuestra bandera.", "அவமானம் மேல் இருப்பதாக, எதிரி எங்கள் கொடியை பிடித்து விட்டது.", "ความอัปยศอยู่เหนือเราศัตรูได้จับธงของเรา", "Utanç üzerimize düşman bayrağımızı yakalamıştır.", "شرم کی بات ہے ہم پر ہو، دشمن ہمارے پرچم پر قبضہ کر لیا گیا ہے.", "Xấu hổ được cho chúng ta, kẻ thù đã chiếm được lá cờ của chúng tôi." };
    /// <summary>
    /// With index 19 this returns "Позор, враг захватил наш флаг.".
    /// </summary>
    public static string ShameBeUponUsTheEnemyHasCapturedOurFlag()
    {
        return ShameBeUponUsTheEnemyHasCapturedOurFlagTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "This is a dark day, all our troops lie slain." and position 20 is "Este es un
    /// día oscuro, todas nuestras tropas yacen muertos.".
    /// </summary>
    static string[] ThisIsADarkDayAllOurTroopsLieSlainTranslations = { "This is a dark day, all our troops lie slain.", "这是一个黑暗的日子，我们所有的部队杀害的谎言。", "هذا هو اليوم الأسود، جميع قواتنا تكمن القتيل.", "Bu qaranlıq gün, bütün qoşunları həlak yalan.", "এই অন্ধকার দিন, আমাদের সব সৈন্য নিহত থাকা।", "Ito ay isang madilim na araw, lahat ng ating mga tropa kasinungalingan patayin.", "C’est un jour sombre, toutes nos troupes ont péris.", "Dies ist ein schwarzer Tag, alle unsere Truppen liegen getötet.", "यह एक अंधेरे दिन है, हमारे सभी सैनिकों को मार डाला झूठ।", "Ini adalah hari yang gelap, semua pasukan kita berbohong dibunuh.", "Questo è un giorno buio, tutte le nostre truppe giacciono uccisi.", "これは暗い日で、すべての私たちの軍が殺害されたうそ。", "이 어두운 날, 우리의 모든 부대는 죽임을 거짓말.", "Ev rojeke tarî ye, hemû hêzên me dike .Û şerjêkirin.", "دا يوه تياره ورځ ده، زموږ د ټولو ځواکونو دروغ د وژل شوي.", "این یک روز تاریک است، تمام نیروهای ما دروغ کشته شد.", "To chmurny dzień, wszystkie nasze oddziały zostały pokonane", "Este é um dia escuro, todas as nossas tropas jazem mortos.", "ਇਹ ਇੱਕ ਹਨੇਰੇ ਦਾ ਦਿਨ ਹੈ, ਸਾਡੇ ਸਾਰੇ ਫ਼ੌਜੀ ਮਾਰੇ ਗਏ ਝੂਠ.", "Этот темный день, все наши войска убиты.", "Este es un día oscuro, todas nuestras tropas yacen muertos.", "இந்த ஒரு இருண்ட நாள், நமது படைகள் கொல்லப்பட்ட கிடக்கும்.", "วันนี้เป็นวันที่มืดกองกำลังของเราทุกคนที่ถูกฆ่านอน", "Bu karanlık bir gündür, bütün askerlerimizin öldürülen yalan.", "یہ ایک سیاہ دن ہے، ہمارے تمام فوجیوں مقتول جھوٹ بولتے ہیں.", "Đây là một ngày đen tối, tất cả các binh sĩ của chúng tôi nói dối bị giết." };
    /// <summary>
    /// Returns the dark-day message at the current index.
    /// </summary>
    public static string ThisIsADarkDayAllOurTroopsLieSlain()
    {
        return ThisIsADarkDayAllOurTroopsLieSlainTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Positions 0, 3, 5 and 24 all hold "DRAW". Position 11 is "ドロー".
    /// </summary>
    static string[] DrawTranslations = {"DRAW", "打平", "رسم", "DRAW", "ড্র", "DRAW", "DESSINEZ", "ZEICHNEN", "ड्रा", "SERI", "DISEGNARE", "ドロー", "무승부", "XETKIRIN", "رسم", "قرعه کشی", "RYSUJ", "DESENHAR", "ਜਾਓ", "ПРИВЛЕЧЬ", "DIBUJAR", "வரைதல்", "วาด", "ÇEKMEK", "DRAW", "VẼ TRANH"};
    /// <summary>
    /// With index 5 this returns "DRAW", the same text as index 0. With 11 it returns "ドロー".
    /// </summary>
    public static string Draw()
    {
        return DrawTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Both armies are exhausted. We cannot go on!", two sentences kept in one
    /// entry.
    /// </summary>
    static string[] BothArmiesAreExhaustedWeCannotGoOnTranslations = { "Both armies are exhausted. We cannot go on!", "双方军队已耗尽。我们不能去！", "يتم استنفاد كلا الجيشين. لا يمكننا المضي قدما!", "Hər iki qoşunları canı. Biz getmək bilməz!", "উভয় সেনাদলের ক্লান্ত হয়। আমরা যেতে পারছি না!", "Ang parehong mga armies ay ubos na. Hindi namin maaaring pumunta sa!", "Les deux armées sont épuisées. Nous ne pouvons pas aller plus loin!", "Beide Armeen sind erschöpft. Wir können nicht weitergehen!", "दोनों सेनाओं समाप्त हो जाता है। हम पर नहीं जा सकते!", "Kedua tentara habis. Kita tidak bisa pergi!", "Entrambi gli eserciti sono esauriti. Non possiamo andare avanti!", "どちらの軍隊が排出されます。私たちは上に行くことができません！", "두 군대가 소모된다. 우리는에 갈 수 없어!", "Her du artêşên bi nemayî. Em nikarin herin!", "دواړه پوځونه دي ستومانه. موږ کولای نه ځي پر!", "هر دو ارتش تخلیه شده است. ما نمی توانیم در رفتن!", "Obie armie są wyczerpane. Nie możemy iść dalej!", "Ambos os exércitos estão esgotados. Não podemos continuar!", "ਦੋਨੋ ਫ਼ੌਜ ਥੱਕ ਰਹੇ ਹਨ. ਸਾਨੂੰ 'ਤੇ ਜਾਣ ਦੀ ਨਹੀ ਕਰ ਸਕਦਾ ਹੈ!", "Обе армии истощены. Мы не можем идти дальше!", "Ambos ejércitos se han agotado. No podemos seguir!", "இருவரும் படைகள் தீர்ந்துவிட்டது. நாங்கள் போக முடியாது!", "กองทัพทั้งสองถูกใช้จนหมด เราไม่สามารถอยู่ต่อไป!", "Her iki ordu tükenmiştir. Biz devam edemez!", "دونوں فوجوں ختم کر رہے ہیں. ہم پر نہیں جا سکتے!", "Cả hai đội quân đang cạn kiệt. Chúng tôi không thể tiếp tục!" };
    /// <summary>
    /// Returns the both-armies message at the current index.
    /// </summary>
    public static string BothArmiesAreExhaustedWeCannotGoOn()
    {
        return BothArmiesAreExhaustedWeCannotGoOnTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "WOODEN CHEST" and position 16 is "DREWNIANA SKRZYNIA". Unlike Velvet, Lord's
    /// and Bright, no separate mixed-case table exists for this chest here.
    /// </summary>
    static string[] WoodenChestTranslations = { "WOODEN CHEST", "木箱", "صندوق خشبي", "Wooden Chest", "কাঠের বুক", "Wooden Chest", "Coffre en bois", "Hölzerne Truhe", "लकड़ी की पेटी", "Peti kayu", "Scrigno di legno", "木製チェスト", "나무 가슴", "Chest wooden", "د لرګيو د سینې", "صندوق چوبی", "DREWNIANA SKRZYNIA", "Baú de madeira", "ਲੱਕੜ ਛਾਤੀ", "Деревянный сундук", "Cofre de madera", "மரத்தாலான மார்பு", "หน้าอกไม้", "Tahta sandık", "لکڑی کے سینے", "ngực gỗ" };
    /// <summary>
    /// With index 16 this returns "DREWNIANA SKRZYNIA".
    /// </summary>
    public static string WoodenChest()
    {
        return WoodenChestTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "GOLDEN CHEST" and position 16 is "ZŁOTA SKRZYNIA". As with the wooden chest,
    /// only this one casing is kept.
    /// </summary>
    static string[] GoldenChestTranslations = { "GOLDEN CHEST", "金箱", "الصدر الذهبي", "Golden Chest", "সুবর্ণ বুক", "Golden dibdib", "Coffre d'or", "golden Chest", "गोल्डन छाती", "emas Dada", "Petto d'oro", "ゴールデンチェスト", "골든 가슴", "Chest zêrîn", "د سرو زرو د سینې", "قفسه سینه طلایی", "ZŁOTA SKRZYNIA", "Peito de ouro", "ਗੋਲਡਨ ਛਾਤੀ", "Золотой сундук", "pecho de oro", "கோல்டன் மார்பு", "หน้าอกโกลเด้น", "Altın Sandık", "گولڈن چیسٹ", "ngực vàng" };
    /// <summary>
    /// Returns the golden-chest name at the current index.
    /// </summary>
    public static string GoldenChest()
    {
        return GoldenChestTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Upper-case variant. The mixed-case text comes from the separate
    /// VelvetChestLowerCaseTranslations table, not from converting this one. Position 0 is "VELVET
    /// CHEST" and position 16 is "JEDWABNA SKRZYNIA".
    /// </summary>
    static string[] VelvetChestTranslations = { "VELVET CHEST", "丝绒箱", "المخملية الصدر", "VELVET CHEST", "মখমল বুক", "VELVET CHEST", "Coffre velours", "VELVET CHEST", "मखमली छाती", "Velvet Dada", "Velvet Petto", "ベルベットチェスト", "벨벳 가슴", "CHEST VELVET", "بخملي د سینې", "قفسه سینه مخملی", "JEDWABNA SKRZYNIA", "Peito de veludo", "velvet ਛਾਤੀ", "Вельветовый сундук", "pecho de terciopelo", "வெல்வெட் மார்பு", "หน้าอกกำมะหยี่", "Kadife Göğüs", "مخمل چیسٹ", "Velvet ngực" };
    /// <summary>
    /// With index 16 this returns "JEDWABNA SKRZYNIA", while VelvetChestLowerCase returns "Jedwabna
    /// skrzynia" for the same index.
    /// </summary>
    public static string VelvetChest()
    {
        return VelvetChestTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Kept independently of the upper-case table, and the two need not agree beyond casing:
    /// position 1 is "天鹅绒箱" here but "丝绒箱" in VelvetChestTranslations. An edit to one table has to
    /// be repeated by hand in the other.
    /// </summary>
    static string[] VelvetChestLowerCaseTranslations = { "Velvet Chest", "天鹅绒箱", "المخملية الصدر", "Velvet Chest", "মখমল বুকে", "Velvet Chest", "Coffre velours", "Velvet Chest", "मखमली छाती", "Velvet Dada", "Velvet Petto", "ベルベットチェスト", "벨벳 가슴", "Chest Velvet", "بخملي د سینې", "قفسه سینه مخملی", "Jedwabna skrzynia", "Peito de veludo", "velvet ਛਾਤੀ", "Velvet Chest", "pecho de terciopelo", "வெல்வெட் மார்பு", "หน้าอกกำมะหยี่", "Kadife Göğüs", "مخمل چیسٹ", "Velvet ngực" };
    /// <summary>
    /// Returns the mixed-case velvet chest name. For index 0 that is "Velvet Chest".
    /// </summary>
    public static string VelvetChestLowerCase()
    {
        return VelvetChestLowerCaseTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "EYE CHEST" and position 16 is "SKRZYNIA OKA". No separate mixed-case table
    /// exists for it in this class.
    /// </summary>
    static string[] EyeChestTranslations = { "EYE CHEST", "眼睛箱", "الصدر العين", "Eye Chest", "চোখ বুক", "Eye Chest", "Coffe d’oeil", "Augen Chest", "नेत्र छाती", "Dada mata", "Petto Eye", "アイ・チェスト", "아이 가슴", "eye Chest", "د سترګو د سینې", "چشم قفسه سینه", "SKRZYNIA OKA", "Peito Eye", "ਅੱਖ ਛਾਤੀ", "глаз Chest", "pecho ojo", "கண் மார்பு", "หน้าอกตา", "Göz Göğüs", "آنکھ چیسٹ", "mắt ngực" };
    /// <summary>
    /// Returns the eye-chest name at the current index.
    /// </summary>
    public static string EyeChest()
    {
        return EyeChestTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Upper-case variant paired with LordsChestLowerCaseTranslations. Position 0 is "LORD'S CHEST"
    /// and position 16 is "SKRZYNIA LORDA".
    /// </summary>
    static string[] LordsChestTranslations = { "LORD'S CHEST", "君王箱", "الصدر الرب لل", "Rəbbin Chest", "প্রভু বুকে", "Dibdib ng Panginoon", "Coffre de Seigneur", "HERRN CHEST", "प्रभु की छाती", "Dada Tuhan", "Petto di Lord", "主の胸", "주님의 가슴", "Chest Xudan", "رب د سینې", "قفسه سینه خداوند", "SKRZYNIA LORDA", "Peito do Senhor", "ਪ੍ਰਭੂ ਦੇ ਛਾਤੀ", "сундук Господа", "El cofre del Señor", "லார்ட்ஸ் மார்பு", "หน้าอกพระเจ้า", "Lord'un Göğüs", "رب کا صندوق", "Ngực của Chúa" };
    /// <summary>
    /// With index 16 this returns "SKRZYNIA LORDA".
    /// </summary>
    public static string LordsChest()
    {
        return LordsChestTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Independent of the upper-case table: position 4 is "প্রভুর বুকে" here but "প্রভু বুকে"
    /// there. Position 0 is "Lord's Chest".
    /// </summary>
    static string[] LordsChestLowerCaseTranslations = { "Lord's Chest", "君王箱", "الصدر الرب لل", "Rəbbin Chest", "প্রভুর বুকে", "Dibdib ng Panginoon", "Coffre de Seigneur", "Herrn Chest", "प्रभु की छाती", "Dada Tuhan", "Petto di Lord", "主の胸", "주님의 가슴", "Chest Xudan", "رب د سینې", "قفسه سینه خداوند", "Skrzynia Lorda", "Peito do Senhor", "ਪ੍ਰਭੂ ਦੇ ਛਾਤੀ", "сундук Господа", "El cofre del Señor", "லார்ட்ஸ் மார்பு", "หน้าอกพระเจ้า", "Lord'un Göğüs", "رب کا صندوق", "Ngực của Chúa" };
    /// <summary>
    /// Returns the mixed-case Lord's chest name, for example "Skrzynia Lorda" for index 16.
    /// </summary>
    public static string LordsChestLowerCase()
    {
        return LordsChestLowerCaseTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Upper-case variant paired with BrightChestLowerCaseTranslations. Position 0 is "BRIGHT
    /// CHEST" and position 19 is "Яркий сундук".
    /// </summary>
    static string[] BrightChestTranslations = { "BRIGHT CHEST", "亮丽箱", "الصدر مشرق", "BRIGHT CHEST", "উজ্জ্বল বুক", "BRIGHT CHEST", "Coffre lumineux", "helle Chest", "उज्ज्वल छाती", "Dada cerah", "Petto luminoso", "明るい胸", "밝은 가슴", "CHEST BRIGHT", "روښانه سینې", "قفسه سینه روشن", "JASNA SKRZYNIA", "Peito brilhante", "ਬ੍ਰਾਇਟ ਛਾਤੀ", "Яркий сундук", "pecho brillante", "பிரைட் மார்பு", "หน้าอกสดใส", "Parlak Göğüs", "روشن سینے", "ngực Bright" };
    /// <summary>
    /// With index 19 this returns "Яркий сундук".
    /// </summary>
    public static string BrightChest()
    {
        return BrightChestTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 19 here is "Яркий Chest", unlike "Яркий сундук" in the upper-case table, which
    /// again shows the two are maintained separately.
    /// </summary>
    static string[] BrightChestLowerCaseTranslations = { "Bright Chest", "亮丽箱", "الصدر مشرق", "Bright Chest", "ব্রাইট বুকে", "Bright Chest", "Coffre lumineux", "helle Chest", "उज्ज्वल छाती", "Dada cerah", "Petto luminoso", "明るい胸", "밝은 가슴", "Chest Bright", "روښانه سینې", "قفسه سینه روشن", "Jasna skrzynia", "Peito brilhante", "ਬ੍ਰਾਇਟ ਛਾਤੀ", "Яркий Chest", "pecho brillante", "பிரைட் மார்பு", "หน้าอกสดใส", "Parlak Göğüs", "روشن سینے", "ngực Bright" };
    /// <summary>
    /// Returns the mixed-case bright-chest name. For index 0 that is "Bright Chest".
    /// </summary>
    public static string BrightChestLowerCase()
    {
        return BrightChestLowerCaseTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "CHEST SLOTS FULL" and position 19 is "Сундук полный".
    /// </summary>
    static string[] ChestSlotsFullTranslations = { "CHEST SLOTS FULL", "箱插已满", "الصدر فتحات كاملة", "Chest Slots Tam", "বুক স্লট পূর্ণ", "Dibdib Slots Buong", "Rangement de coffres est rempli", "Chest Slots Voll", "छाती स्लॉट पूर्ण", "Dada Slots Penuh", "Petto Slot completa", "胸スロットのフル", "가슴 슬롯 전체", "Chest Slots Full", "سینه Slots بشپړ", "قفسه سینه شکافها کامل", "SKRZYNIA JEST PEŁNA", "Peito Slots completa", "ਛਾਤੀ ਸਲਾਟ ਪੂਰਾ", "Сундук полный", "Pecho Slots completa", "மார்பு ஸ்லாட்டுகள் முழு", "หน้าอกสล็อตแบบเต็ม", "Göğüs Yuvaları Tam", "سینے سلاٹس مکمل", "Ngực Slots Full" };
    /// <summary>
    /// Returns the full-slots text at the current index.
    /// </summary>
    public static string ChestSlotsFull()
    {
        return ChestSlotsFullTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Lower-case attribute label. Position 0 is "mounted" and position 7 is "montiert".
    /// </summary>
    static string[] MountedTranslations = { "mounted", "安装", "المركبة", "atlı", "মাউন্ট", "inimuntar", "monté", "montiert", "घुड़सवार", "berkuda", "a cavallo", "マウント", "장착", "siyar", "نصبیږی", "نصب شده", "zamontowane", "montado", "ਮਾਊਟ", "конный", "montado", "ஏற்றப்பட்ட", "ขี่ม้า", "takılı", "نصب", "gắn kết" };
    /// <summary>
    /// With index 7 this returns "montiert".
    /// </summary>
    public static string Mounted()
    {
        return MountedTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "light armour" and position 19 is "легкая броня".
    /// </summary>
    static string[] LightArmourTranslations = { "light armour", "轻甲", "المدرعات الخفيفة", "yüngül zireh", "হালকা বর্ম", "liwanag nakasuot", "armure légère", "leichte Panzerung", "प्रकाश कवच", "armor light", "armatura leggera", "光の鎧", "빛의 갑옷", "çekên sivik", "رڼا زغره", "زره سبک", "lekki pancerz", "armaduras leves", "ਚਾਨਣ ਨੂੰ ਸ਼ਸਤਰ", "легкая броня", "armadura ligera", "ஒளி கவசம்", "เกราะแสง", "hafif zırh", "روشنی کا کوچ", "áo giáp ánh sáng" };
    /// <summary>
    /// Returns the light-armour label at the current index.
    /// </summary>
    public static string LightArmour()
    {
        return LightArmourTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "ranged" and position 19 is "дальнего боя".
    /// </summary>
    static string[] RangedTranslations = { "ranged", "广度", "تراوحت", "menzilli", "সীমাকৃত", "ranged", "à distance", "reichten", "लेकर", "berkisar", "spaziato", "範囲でした", "원거리", "rêzkir", "پورې رسېده", "در بازه زمانی", "rangi", "variaram", "ਹੱਦਬੰਦੀ", "дальнего боя", "oscilado", "விரிந்திருந்தது", "อยู่ในช่วง", "değişmekteydi", "بچھے", "dao động" };
    /// <summary>
    /// Returns the ranged label at the current index.
    /// </summary>
    public static string Ranged()
    {
        return RangedTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "charging" and position 6 is "en train de charger".
    /// </summary>
    static string[] ChargingTranslations = { "charging", "在充中", "شحن", "doldurulması", "চার্জিং", "singilin", "en train de charger", "Lade", "चार्ज", "pengisian", "ricarica", "充電", "충전", "ji mêrekî ji", "اخلي", "شارژ", "ładowanie", "carregamento", "ਚਾਰਜ", "зарядка", "carga", "சார்ஜ்", "การเรียกเก็บเงิน", "doldurma", "چارجنگ", "sạc" };
    /// <summary>
    /// With index 6 this returns "en train de charger".
    /// </summary>
    public static string Charging()
    {
        return ChargingTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "flanking", and positions 5, 13, 14 and 18 also hold "flanking". Position 16
    /// is "flankowanie".
    /// </summary>
    static string[] FlankingTranslations = { "flanking", "侧翼", "المرافقة", "çökəkliklərdir", "পার্শ্বস্থগুলি", "flanking", "d'accompagnement", "flankierenden", "अगल", "mengapit", "fiancheggiante", "隣接", "측면", "flanking", "flanking", "طرفین", "flankowanie", "flanqueando", "flanking", "фланговые", "flanqueando", "பக்கவாட்டிலிருந்து துரித", "ขนาบข้าง", "sınırdaş", "flanking کے", "chầu" };
    /// <summary>
    /// Returns the flanking label at the current index.
    /// </summary>
    public static string Flanking()
    {
        return FlankingTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// The exclamation mark is stored in each entry. Position 0 is "resisted!" and position 6 is
    /// "résisté!".
    /// </summary>
    static string[] ResistedTranslations = { "resisted!", "抵制！", "قاوم!", "müqavimət!", "বাধিত!", "resisted!", "résisté!", "widerstanden!", "विरोध!", "menolak!", "resistito!", "抵抗しました！", "저항!", "li ber xwe!", "مقاومت!", "مقاومت!", "opór!", "resistiu!", "ਦਾ ਵਿਰੋਧ!", "сопративление!", "resistido!", "எதிர்த்து!", "resisted!", "direndiler!", "مزاحمت کی!", "phản đối!" };
    /// <summary>
    /// With index 6 this returns "résisté!".
    /// </summary>
    public static string Resisted()
    {
        return ResistedTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Positions 3 and 23 both hold "yavaşladı". Position 0 is "slowed".
    /// </summary>
    static string[] SlowedTranslations = { "slowed", "放缓", "تباطأ", "yavaşladı", "মন্থর", "pinabagal", "ralenti", "verlangsamt", "धीमा", "melambat", "rallentato", "鈍化", "둔화", "kêmbûye", "ورو", "آهسته", "zwolnienie", "retardou", "ਮੱਠੀ", "замедлен", "ralentizado", "குறைந்தது", "ชะลอตัว", "yavaşladı", "سست کر دیا", "chậm lại" };
    /// <summary>
    /// Returns the slowed label at the current index.
    /// </summary>
    public static string Slowed()
    {
        return SlowedTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Loading", with no trailing dots, and position 6 is "Chargement en cours".
    /// </summary>
    static string[] LoadingTranslations = { "Loading", "载入中", "جار التحميل", "loading", "বোঝাই", "pagkarga", "Chargement en cours", "Wird geladen", "लोड हो रहा है", "Pemuatan", "Caricamento in corso", "積載", "로드", "Loading", "Loading", "بارگذاری", "Ładowanie", "Carregando", "ਲੋਡ ਹੋ ਰਿਹਾ ਹੈ", "загрузка", "Cargando", "ஏற்றுதல்", "กำลังโหลด", "Yükleniyor", "لوڈ کر رہا ہے", "Tải" };
    /// <summary>
    /// With index 6 this returns "Chargement en cours".
    /// </summary>
    public static string Loading()
    {
        return LoadingTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Like FirstName, this returns a string array: the current index selects one element of
    /// TranslationText2.LoadingMessageTranslations, and that element is itself an array of strings.
    /// </summary>
    public static string[] LoadingMessage()
    {
        return TranslationText2.LoadingMessageTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Unit-name table. Position 0 is "Swordsman" and position 12 is "검객".
    /// </summary>
    static string[] SwordsmanTranslations = { "Swordsman", "剑客", "سياف", "qılıncoynadan", "খড়্গী", "eskrimador", "Épéiste", "Schwertkämpfer", "तलवार ले जानेवाला", "ahli pemain anggar", "Spadaccino", "剣客", "검객", "Swordsman", "Swordsman", "شمشیر زن", "Szermierz", "esgrimista", "Swordsman", "мечник", "Espadachín", "வாள்வீச்சு", "นักดาบ", "kılıç ustası", "تلوارداری", "Người đánh kiếm" };
    /// <summary>
    /// With index 12 this returns "검객".
    /// </summary>
    public static string Swordsman()
    {
        return SwordsmanTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Positions 1 and 11 both hold "射手". Position 0 is "Archer".
    /// </summary>
    static string[] ArcherTranslations = { "Archer", "射手", "رامي السهام", "oxatan", "ধনু", "mamamana", "Archer", "Bogenschütze", "धनुराशि", "Pemanah", "Arciere", "射手", "궁수", "Tîrevan", "Archer", "کماندار", "Łucznik", "Arqueiro", "ਤੀਰਅੰਦਾਜ਼", "Лучник", "Arquero", "ஆர்ச்சர்", "ธนู", "Okçu", "آرچر", "Người bắn cung" };
    /// <summary>
    /// Returns the archer name at the current index.
    /// </summary>
    public static string Archer()
    {
        return ArcherTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Cavalry" and position 16 is "Kawaleria".
    /// </summary>
    static string[] CavalryTranslations = { "Cavalry", "骑兵", "سلاح الفرسان", "atlı ordu", "অশ্বারোহী বাহিনী", "kawalerya", "Cavalerie", "Kavallerie", "घुड़सवार सेना", "Kavaleri", "Cavalleria", "騎兵", "기병대", "Artêşa peyade", "آس", "سواره نظام", "Kawaleria", "Cavalaria", "ਰਸਾਲੇ", "кавалерия", "Caballería", "குதிரைப்படை", "กองทหารม้า", "Süvari", "کیولری", "kỵ binh" };
    /// <summary>
    /// Returns the cavalry name at the current index.
    /// </summary>
    public static string Cavalry()
    {
        return CavalryTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Despite the field and method name, the entries are spearman labels: position 0 is "Spearman"
    /// and position 6 is "Lancier".
    /// </summary>
    static string[] ShakespeareTranslations = { "Spearman", "斯皮尔曼", "الرامح", "nizəçi", "বল্লমধারী", "Spearman", "Lancier", "Spearman", "भाला धारण करनेवाला सिपाही", "Spearman", "Spearman", "スピアマン", "창병", "Spearman", "Spearman", "نیزه دار", "Włócznik", "Lanceiro", "Spearman", "копьеносец", "Lancero", "Spearman", "พลหอก", "mızrakçı", "Spearman", "binh sỉ vỏ trang bằng giáo" };
    /// <summary>
    /// Callers needing the spearman label call this method. Index 6 returns "Lancier".
    /// </summary>
    public static string Shakespeare()
    {
        return ShakespeareTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Scout" and position 16 is "Zwiadowca".
    /// </summary>
    static string[] ScoutTranslations = { "Scout", "侦察", "كشاف", "kəşfiyyatçı", "ঘৃণাসহকারে প্রত্যাখ্যান করা", "tagamanman", "Eclaireur", "Erkunden", "स्काउट", "Pramuka", "esploratore", "スカウト", "스카우트", "sopgerî", "مزرعی", "دیده بانی", "Zwiadowca", "escoteiro", "ਸਕਾਊਟ", "разведчик", "Explorar", "சாரணர்", "แมวมอง", "izci", "سکاؤٹ", "hướng đạo sinh" };
    /// <summary>
    /// Returns the scout name at the current index.
    /// </summary>
    public static string Scout()
    {
        return ScoutTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Catapult". Positions 10, 17 and 20 all hold "Catapulta".
    /// </summary>
    static string[] CatapultTranslations = { "Catapult", "弹射", "منجنيق", "sapand", "গুলতি", "tirador", "Catapulte", "Katapult", "गुलेल", "Melontarkan", "Catapulta", "カタパルト", "투석기", "belafirên", "Catapult", "منجنیق", "Katapulta", "Catapulta", "ਕਵਾਇਦ", "катапульта", "Catapulta", "கவண்", "หนังสติ๊ก", "Mancınık", "گلیل", "ná cao su" };
    /// <summary>
    /// Returns the catapult name at the current index.
    /// </summary>
    public static string Catapult()
    {
        return CatapultTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Healer" and position 16 is "Uzdrowiciel".
    /// </summary>
    static string[] HealerTranslations = { "Healer", "治愈者", "المعالج", "Healer", "চিকিত্সক", "manggagamot", "Guérisseur", "Heiler", "आरोग्य करनेवाला", "Penyembuh", "Guaritore", "治療師", "치료자", "Healer", "شفاورکونکی", "التیام دهنده", "Uzdrowiciel", "Curador", "ਤੰਦਰੁਸਤ", "целитель", "Curador", "குணப்படுத்துதல்", "หมอ", "üfürükçü", "علاج", "thầy thuốc" };
    /// <summary>
    /// Returns the healer name at the current index.
    /// </summary>
    public static string Healer()
    {
        return HealerTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Ram", and positions 3, 9 and 25 hold the same text.
    /// </summary>
    static string[] RamTranslations = { "Ram", "冲撞", "الرامات ", "Ram", "র্যাম", "lalaking tupa", "Bélier", "RAM", "राम", "Ram", "ariete", "RAM", "램", "Beran", "د پسه", "رم", "Baran", "RAM", "ਰਾਮ", "ОЗУ", "RAM", "ரேம்", "แกะ", "Veri deposu", "رام", "Ram" };
    /// <summary>
    /// Returns the ram name at the current index.
    /// </summary>
    public static string Ram()
    {
        return RamTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Assassin". Positions 2, 15 and 24 all hold "قاتل".
    /// </summary>
    static string[] AssassinTranslations = { "Assassin", "刺客", "قاتل", "Qatil", "গুপ্তঘাতক", "mamamatay-tao", "Assassin", "Attentäter", "हत्यारा", "Pembunuh", "Assassino", "暗殺者", "암살자", "Mêrkûj", "وژونکی", "قاتل", "Morderca", "Assassino", "ਕਾਤਲ", "убийца", "Asesino", "கொலையாளியை", "ฆาตกร", "katil", "قاتل", "Kẻ ám sát" };
    /// <summary>
    /// Returns the assassin name at the current index.
    /// </summary>
    public static string Assassin()
    {
        return AssassinTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Almost every slot holds "ballista". The exceptions are position 6, "Baliste", and position
    /// 19, "балиста". The method keeps its lower-case name, so callers must spell it ballista().
    /// </summary>
    static string[] ballistaTranslations = { "ballista", "ballista", "ballista", "ballista", "ballista", "ballista", "Baliste", "ballista", "ballista", "ballista", "ballista", "ballista", "ballista", "ballista", "ballista", "ballista", "ballista", "ballista", "ballista", "балиста", "ballista", "ballista", "ballista", "ballista", "ballista", "ballista" };
    /// <summary>
    /// With index 6 this returns "Baliste". With 19 it returns "балиста". Any other valid index
    /// gives "ballista".
    /// </summary>
    public static string ballista()
    {
        return ballistaTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Mage" and position 17 is "Mago".
    /// </summary>
    static string[] MageTranslations = { "Mage", "魔术师", "بركه", "Mage", "পুরোনো যাদুকর", "salamangkero", "Mage", "Mage", "दाना", "orang budiman", "Mage", "メイジ", "마술사", "mage", "Mage", "Mage را", "Mage", "Mago", "ਗਲਤੀ ਨੂੰ", "маг", "mago", "பிரம்மாண்ட", "นักเวทย์", "sihirbaz", "سے Mage", "pháp sư" };
    /// <summary>
    /// Returns the mage name at the current index.
    /// </summary>
    public static string Mage()
    {
        return MageTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Barrel" and position 7 is "Fass".
    /// </summary>
    static string[] BarrelTranslations = { "Barrel", "桶", "برميل", "çəllək", "পিপা", "bariles", "Tonneau", "Fass", "बैरल", "Barel", "barile", "バレル", "통", "Kûp", "بېرل", "بشکه", "Beczka", "Barril", "ਬੈਰਲ", "бочка", "Barril", "பேரல்", "บาร์เรล", "Varil", "فی بیرل", "thùng rượu" };
    /// <summary>
    /// Returns the barrel name at the current index.
    /// </summary>
    public static string Barrel()
    {
        return BarrelTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Counterpart of the gem message. Position 0 is "Not enough gold!" and position 19 is "Не
    /// хватает золота!".
    /// </summary>
    static string[] NotEnoughGoldTranslations = { "Not enough gold!", "没有足够的黄金！", "ليس ما يكفي من الذهب!", "Az qızıl!", "পর্যাপ্ত স্বর্ণ!", "Hindi sapat na ginto!", "Il n’y a pas assez d'or!", "Nicht genug Gold!", "पर्याप्त सोना नहीं!", "Tidak cukup emas!", "Non abbastanza oro!", "十分ではない金！", "충분하지 않습니다 금!", "zêr ne bes!", "کافي نه د سرو زرو!", "طلا کافی نیست!", "Niewystarczająco dużo złota!", "Não é ouro suficiente!", "ਕਾਫ਼ੀ ਨਾ ਸੋਨੇ!", "Не хватает золота!", "¡Insuficiente oro!", "போதாது தங்கம்!", "ทองไม่พอ!", "Yetersiz altın!", "کافی نہیں سونا!", "Không đủ vàng!" };
    /// <summary>
    /// Returns the gold message at the current index.
    /// </summary>
    public static string NotEnoughGold()
    {
        return NotEnoughGoldTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Positions 6 and 7 both hold "Niveau". Only the word is stored, with no number attached.
    /// </summary>
    static string[] LevelTranslations = { "Level", "水平", "مستوى", "Səviyyə", "উচ্চতা", "antas", "Niveau", "Niveau", "स्तर", "Tingkat", "Livello", "レベル", "수평", "Serrast", "د ليول", "سطح", "Poziom", "Nível", "ਪੱਧਰ", "уровень", "Nivel", "நிலை", "ชั้น", "seviye", "لیول", "Cấp độ" };
    /// <summary>
    /// With index 6 or 7 this returns "Niveau".
    /// </summary>
    public static string Level()
    {
        return LevelTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Stat labels in this group end with a colon inside each entry. Position 0 is "Rotation
    /// Speed:" and position 19 is "Скорость вращения:".
    /// </summary>
    static string[] RotationSpeedTranslations = { "Rotation Speed:", "旋转速度：", "سرعة الدوران:", "Rotation Speed:", "আবর্ত গতি:", "Pag-ikot ng Bilis:", "Vitesse de rotation:", "Drehgeschwindigkeit:", "घूमने की रफ़्तार:", "Kecepatan rotasi:", "Velocità di rotazione:", "回転速度：", "회전 속도:", "Speed ​​ZîvirandinComment:", "تناوب سرعت:", "سرعت دوران:", "Prędkość obrotowa:", "Velocidade de rotação:", "ਘੁੰਮਣ ਸਪੀਡ:", "Скорость вращения:", "Velocidad de rotación:", "சுழற்சி வேகம்:", "ความเร็วในการหมุน:", "Dönme hızı:", "گھماؤ کی رفتار:", "Tốc độ quay:" };
    /// <summary>
    /// Returns the rotation-speed label, colon included, at the current index.
    /// </summary>
    public static string RotationSpeed()
    {
        return RotationSpeedTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Heal Amount:" and position 16 is "Zdrowie:".
    /// </summary>
    static string[] HealAmountTranslations = { "Heal Amount:", "治愈金额：", "شفاء المبلغ:", "Məbləğ Heal:", "আরোগ্য পরিমাণ:", "Pagalingin Halaga:", "Quantité de guérison:", "Heile Menge:", "चंगा राशि:", "Menyembuhkan Jumlah:", "Valore di Heal:", "金額ヒール：", "금액을 치유 :", "Şîfa Şêwaz:", "شفا اندازه:", "شفا مقدار:", "Zdrowie:", "Curar Quantidade:", "ਚੰਗਾ ਰਕਮ:", "Количество лечения:", "Heal Cantidad:", "தொகை குணமடைய:", "Heal จำนวน:", "Tutar Heal:", "رقم چنگا:", "Chữa lành Số tiền:" };
    /// <summary>
    /// Returns the heal-amount label at the current index.
    /// </summary>
    public static string HealAmount()
    {
        return HealAmountTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Attack Speed:" and position 19 is "Скорость атаки:".
    /// </summary>
    static string[] AttackSpeedTranslations = { "Attack Speed:", "攻击速度：", "سرعة الهجوم:", "Hücum sürəti:", "আক্রমণের গতি:", "Bilis ng pag-atake:", "Vitesse d'attaque:", "Angriffsgeschwindigkeit:", "हमले की गति:", "Kecepatan serangan:", "Velocità d'attacco:", "攻撃速度：", "공격 속도:", "Attack Speed:", "برید سرعت:", "سرعت حمله:", "Szybkość ataku:", "Velocidade de ataque:", "ਹਮਲਾ ਸਪੀਡ:", "Скорость атаки:", "Velocidad de ataque:", "தாக்குதல் வேகம்:", "ความเร็วในการโจมตี:", "Atak hızı:", "حملے کی رفتار:", "Tốc độ tấn công:" };
    /// <summary>
    /// Returns the attack-speed label at the current index.
    /// </summary>
    public static string AttackSpeed()
    {
        return AttackSpeedTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Position 0 is "Splash Radius:" and several slots repeat that exact English text. Position 6
    /// is the longer "Rayon de splash damage (éclaboussure):".
    /// </summary>
    static string[] SplashRadiusTranslations = { "Splash Radius:", "溅射半径：", "سبلاش الشعاع:", "Splash Radius:", "স্প্ল্যাশ ব্যাসার্ধ:", "Splash Radius:", "Rayon de splash damage (éclaboussure):", "Splash Radius:", "स्पलैश त्रिज्या:", "Splash Radius:", "Splash Raggio:", "スプラッシュ半径：", "스플래쉬 반경 :", "Splash Radius:", "اوددخانياتو وړانګې:", "چلپ چلوپ شعاع:", "Splash Promień:", "Respingo Raio:", "ਸਵਾਗਤੀ ਵਿਆਸ:", "Радиус площади атаки:", "Splash Radio:", "ஸ்பிளாஸ் ஆரம்:", "Splash Radius:", "Sıçrama Radius:", "سپلیش رداس:", "Splash Radius:" };
    /// <summary>
    /// Returns the splash-radius label at the current index.
    /// </summary>
    public static string SplashRadius()
    {
        return SplashRadiusTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// The 40 is literal text inside the entries, with its position and spacing varying by language
    /// (for example "izci ve mızraklı vs% 40"). Changing the figure therefore means editing the
    /// entries themselves.
    /// </summary>
    static string[] VSScoutsAndSpearmenTranslations = { "40% vs Scouts & Spearmen", "40％对侦察兵＆矛", "40٪ مقابل الكشافة وspearmen", "kəşfiyyatçılar və spearmen vs 40%", "40% স্কাউট ও spearmen বনাম", "40% vs scouts at spearmen", "40% vs les éclaireurs et les lanciers", "40% vs Scouts & spearmen", "40% स्काउट्स एवं spearmen बनाम", "40% vs pramuka & tombak", "40% vs scout e lancieri", "スカウト＆槍兵対40％", "스카우트 및 창병 대 40 %", "40% vs scouts & rimdarî", "40٪ vs څارندویانو & spearmen", "40٪ در مقابل پیشاهنگان و اسپیرمن", "40% w porównaniu z harcerzy i włócznikami", "40% vs batedores & spearmen", "40% ਸਕਾਊਟ ਅਤੇ ਭਾਲੇ ਬਨਾਮ", "40% по сравнению с разведчиками и копейщиков", "40% vs exploradores y lanceros", "40% எதிராக சாரணர்கள் மற்றும் ஈட்டிக்காரரையும்", "40% เทียบกับลูกเสือและหอก", "izci ve mızraklı vs% 40", "40٪ سکاؤٹس اینڈ spearmen بمقابلہ", "40% so với các tuyển trạch viên & spearmen" };
    /// <summary>
    /// Returns the scouts-and-spearmen percentage text at the current index.
    /// </summary>
    public static string VSScoutsAndSpearmen()
    {
        return VSScoutsAndSpearmenTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// The 200 and the spearmen exception are written into each entry. Position 0 is "200% when
    /// charging (except against spearmen!)".
    /// </summary>
    static string[] WhenChargingExceptAgainstSpearmenTranslations = { "200% when charging (except against spearmen!)", "充电时200％（除对矛！）", "200٪ عند الشحن (باستثناء ضد spearmen!)", "doldurulması 200% (spearmen qarşı istisna olmaqla!)", "200% চার্জ করার (spearmen বিরুদ্ধে ব্যতীত!)", "200% kapag nagcha-charge (maliban laban spearmen!)", "200% lors de la charge (sauf contre des lanciers!)", "200% bei der Aufladung (außer gegen spearmen!)", "200% जब चार्ज (spearmen के खिलाफ छोड़कर!)", "200% saat pengisian (kecuali terhadap tombak!)", "200% durante la carica (tranne contro il lancieri!)", "充電200％（槍兵に対する除き！）", "충전 200 % (창병에 대한 제외!)", "200% dema ji mêrekî (ji bilî li dijî rimdarî!)", "200٪ کله اخلي (په استثنا spearmen ضد!)", "200٪ در زمانی که شارژ (به جز در برابر اسپیرمن!)", "200% podczas ładowania (z wyjątkiem stosunku włócznikami!)", "200% quando a carga (exceto contra lanceiros!)", "200% ਜਦ ਚਾਰਜ (ਭਾਲੇ ਵਿਰੁੱਧ ਛੱਡ!)", "200% при зарядке (за исключением против копейщиков!)", "200% cuando la carga (salvo en contra de lanceros!)", "சார்ஜ் செய்யும்போது 200% (ஈட்டிக்காரரையும் எதிராக தவிர!)", "200% เมื่อชาร์จ (ยกเว้นกับหอก!)", "Şarj% 200 (mızraklı karşı hariç!)", "200٪ چارج جب (spearmen خلاف سوائے!)", "200% khi sạc (trừ chống spearmen!)" };
    /// <summary>
    /// Returns the charging-bonus text at the current index.
    /// </summary>
    public static string WhenChargingExceptAgainstSpearmen()
    {
        return WhenChargingExceptAgainstSpearmenTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Literal 80 in each entry. Position 0 is "80% vs cavalry" and position 19 is "80% против
    /// конницы".
    /// </summary>
    static string[] VSCavalryTranslations = { "80% vs cavalry", "80％对骑兵", "80٪ مقابل الفرسان", "süvari vs 80%", "80% অশ্বারোহী বনাম", "80% vs kawalerya", "80% vs la cavalerie", "80% vs Kavallerie", "80% घुड़सवार सेना बनाम", "80% vs kavaleri", "80% vs cavalleria", "騎兵対80％", "기병 대 80 %", "80% vs siwaran", "vs آس سپرو 80٪", "80٪ در مقابل سواره نظام", "80% w stosunku do jazdy", "80% vs cavalaria", "80% ਰਸਾਲੇ ਬਨਾਮ", "80% против конницы", "80% vs caballería", "80% குதிரைப்படை எதிராக", "80% เทียบกับทหารม้า", "süvari vs% 80", "80٪ کیولری بمقابلہ", "80% vs kỵ binh" };
    /// <summary>
    /// Returns the cavalry percentage text at the current index.
    /// </summary>
    public static string VSCavalry()
    {
        return VSCavalryTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Literal 40 in each entry. Position 0 is "40% vs archers &amp; catapults".
    /// </summary>
    static string[] VSArchersAndCatapultsTranslations = { "40% vs archers & catapults", "40％对弓箭＆弹射器", "40٪ مقابل الرماة والمقاليع", "archers və catapults vs 40%", "40% তীরন্দাজ & catapults বনাম", "40% vs archers at catapults", "40% vs les archers et les catapultes", "40% vs Schütze & Katapulte", "40% तीरंदाजों और कैटापोल्ट्स बनाम", "40% vs pemanah & ketapel", "40% vs arcieri e catapulte", "射手＆カタパルト対40％", "사수 및 투석기 대 40 %", "40% vs bestîn & catapults", "40٪ vs ليندو & catapults", "40٪ در مقابل کمانداران و منجنیق", "40% w porównaniu z łucznikami i katapultami", "40% vs arqueiros & catapultas", "40% ਤੀਰਅੰਦਾਜ਼ ਅਤੇ catapults ਬਨਾਮ", "40% против лучников и катапульт", "40% vs arqueros y catapultas", "40% எதிராக வில்லாளர்கள் & Catapults", "40% เทียบกับธนูและยิง", "Okçulara ve mancınık vs% 40", "40٪ تیراندازوں اور catapults کے بمقابلہ", "40% so với cung thủ & máy phóng" };
    /// <summary>
    /// Returns the archers-and-catapults percentage text at the current index.
    /// </summary>
    public static string VSArchersAndCatapults()
    {
        return VSArchersAndCatapultsTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// From here on, most methods hold no table of their own and pass the current index into
    /// another class's table, here TranslationText0.DealsSplashDamageTranslations. That table must
    /// follow the same language order as the arrays above, or this text comes back in a different
    /// language.
    /// </summary>
    public static string DealsSplashDamage()
    {
        return TranslationText0.DealsSplashDamageTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.CantAttackWhileMovingTranslations at the current index.
    /// </summary>
    public static string CantAttackWhileMoving()
    {
        return TranslationText0.CantAttackWhileMovingTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.HealsAllFriendlyUnitsInRangeTranslations at the current index.
    /// </summary>
    public static string HealsAllFriendlyUnitsInRange()
    {
        return TranslationText0.HealsAllFriendlyUnitsInRangeTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.CantAttackTranslations. It is a separate table from the while-moving
    /// text above.
    /// </summary>
    public static string CantAttack()
    {
        return TranslationText0.CantAttackTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.ABloodyTankItIsTranslations at the current index.
    /// </summary>
    public static string ABloodyTankItIs()
    {
        return TranslationText0.ABloodyTankItIsTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.OnlyTakeDamageOncePerSecondTranslations at the current index.
    /// </summary>
    public static string OnlyTakeDamageOncePerSecond()
    {
        return TranslationText0.OnlyTakeDamageOncePerSecondTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.ShootsThroughEnemiesTranslations at the current index.
    /// </summary>
    public static string ShootsThroughEnemies()
    {
        return TranslationText0.ShootsThroughEnemiesTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.SlowsEnemyMovementTranslations. It is distinct from the short
    /// "slowed" label in SlowedTranslations.
    /// </summary>
    public static string SlowsEnemyMovement()
    {
        return TranslationText0.SlowsEnemyMovementTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.ItExplodesNoSurvivorsOnEitherSideTranslations at the current index.
    /// </summary>
    public static string ItExplodesNoSurvivorsOnEitherSide()
    {
        return TranslationText0.ItExplodesNoSurvivorsOnEitherSideTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.UpgradeTranslations. UpgradeQuestion further down uses a different
    /// table in TranslationText3.
    /// </summary>
    public static string Upgrade()
    {
        return TranslationText0.UpgradeTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.BattleTranslations at the current index.
    /// </summary>
    public static string Battle()
    {
        return TranslationText0.BattleTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.OfRevenueRaisedGoesToCharityTranslations at the current index.
    /// </summary>
    public static string OfRevenueRaisedGoesToCharity()
    {
        return TranslationText0.OfRevenueRaisedGoesToCharityTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.TheseChestsOpenStraightAwayTranslations at the current index.
    /// </summary>
    public static string TheseChestsOpenStraightAway()
    {
        return TranslationText0.TheseChestsOpenStraightAwayTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.SpecialLordsBonusTranslations, one of three bonus tables in that
    /// class.
    /// </summary>
    public static string SpecialLordsBonus()
    {
        return TranslationText0.SpecialLordsBonusTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.SpecialWarriorsBonusTranslations at the current index.
    /// </summary>
    public static string SpecialWarriorsBonus()
    {
        return TranslationText0.SpecialWarriorsBonusTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText0.SpecialBeginnersBonusTranslations at the current index.
    /// </summary>
    public static string SpecialBeginnersBonus()
    {
        return TranslationText0.SpecialBeginnersBonusTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Only lookup here that reads TranslationText4, using StoreInformationTranslations.
    /// </summary>
    public static string StoreInformation()
    {
        return TranslationText4.StoreInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Only lookup here that reads TranslationText5, using AttributeInformationTranslations.
    /// </summary>
    public static string AttributeInformation()
    {
        return TranslationText5.AttributeInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.ChestInformationTranslations. Most of the remaining methods draw on
    /// TranslationText3 with the same index.
    /// </summary>
    public static string ChestInformation()
    {
        return TranslationText3.ChestInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.CurrencyInformationTranslations at the current index.
    /// </summary>
    public static string CurrencyInformation()
    {
        return TranslationText3.CurrencyInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.SpecialsInformationTranslations. The short heading comes from
    /// Specials below.
    /// </summary>
    public static string SpecialsInformation()
    {
        return TranslationText3.SpecialsInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.CharityInformationTranslations at the current index.
    /// </summary>
    public static string CharityInformation()
    {
        return TranslationText3.CharityInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.RecruitmentInformationTranslations at the current index.
    /// </summary>
    public static string RecruitmentInformation()
    {
        return TranslationText3.RecruitmentInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.WelcomeInformationTranslations at the current index.
    /// </summary>
    public static string WelcomeInformation()
    {
        return TranslationText3.WelcomeInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.UpgradingInformationTranslations at the current index.
    /// </summary>
    public static string UpgradingInformation()
    {
        return TranslationText3.UpgradingInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Ignores the language index and returns one fixed English block, so it needs no Manager.
    /// Lines are split with "\r\n", and sections with "\r\n\n", which leaves an empty line between
    /// them. Any edit must keep the C# escapes for quotes and line breaks intact.
    /// </summary>
    public static string CreditsInformation()
    {
        return "MUSIC\r\n\"Orchestral Fanfare\", \"FanfareX\", \"The Return (Recreated)\", \"Bonfire\", \"Marked\", \"Celebration\", \"Blacksmith\", & \"Entertainment\"\r\nby Jonas Whitfield (www.musicworks.example)\r\nLicensed under Creative Commons: By Attribution 4.0 License\r\nhttp://creativecommons.org/licenses/by/4.0/\r\n\n\"Skye Cuillin\", \"Five Armies\", \"Exotic Battle\", \"Curse of the Scarab\", & \"Exciting Trailer\"\r\nby Marcus Fenwick (fenwickmusic.example)\r\nLicensed under Creative Commons: By Attribution 3.0\r\nhttp://creativecommons.org/licenses/by/3.0/\r\n\nSFX\r\n\"Time Bomb\" - Paul Brenner - soundbible.com\r\n\"Magic Wand Zap, Spell 2\" - ZapSplat - zapsplat.com\r\n\"Magic Wand Reversed Whoosh, Spell 2\" - ZapSplat - zapsplat.com\r\n\"Roman Horn - Announcing Sound\" - archived_member - freesound.org\r\n\"Grunts\" - voxfield08 - freesound.org\r\n\"Female Battle Cries/Grunts\" - amberlane7 -freesound.org\r\n\"Drop Belongings From Apartment\" - stonepath - freesound.org\r\n\"Horse Neigh\" - meadowrun - freesound.org\r\n\"Big Explosion Sound Effects\" - Blastfield Media - youtube.com\r\n\"Catapult/Trebuchet\" - Elias Corvin - eliascorvin.example\r\n\"Sword 04\" - bladeworks - freesound.org\r\n\"Arrow\" - quillshot - freesound.org\r\n\"Regular Arrow Shot\" - fletcher42 - freesound.org\r\n\"Wheels on Dirt Road\" - roadcart55 - freesound.org\r\n\"Footsteps, Stones, A.wav\" - fieldrecorder - freesound.org\r\n\"Collect Coin/Game Sound\" - coinbox - archive.org\r\n\"Marching\" - stepfilms - freesound.org\r\n\"Horn\" - hornblow3 - freesound.org\r\n\"Sword 4\" - steelring - freesound.org\r\nLicensed under Creative Commons: By Attribution 3.0 License\r\nhttp://creativecommons.org/licenses/by/3.0/\r\n\nART, MODELS, & ANIMATIONS\r\n\"First Chest\" - Chestcraft Crew (assetstore.unity3d.com)\r\n\"M.E. Castle Creator\" - Keepforge Studio (assetstore.unity3d.com)\r\n\"Toon RTS Units\" - Lowpoly Armory (assetstore.unity3d.com)\r\n\"Gem Icon\" - Freepik (freepik.com), from Flaticon (flaticon.com)\r\n\"Coins Bags Icons\" - Nora Kessler (assetstore.unity3d.com)\r\n\"FX FumeFX\" - Vaporfield - (assetstore.unity3d.com)\r\n\"Simple Gems Ultimate Animated Customizable Pack\" - Glintworks (assetstore.unity3d.com)";
    }

    /// <summary>
    /// Reads TranslationText3.ReplaceInformationTranslations at the current index.
    /// </summary>
    public static string ReplaceInformation()
    {
        return TranslationText3.ReplaceInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Like CreditsInformation, this returns one fixed English sentence for every language and
    /// never reads Manager.
    /// </summary>
    public static string PreambleCreditsInformation()
    {
        return "FlagWars was developed by Daniel Marsh, with contributions from Tobias Reed, on behalf of Northbridge Studio Ltd, a registered charity. Much of the music and art in FlagWars was made by independent artists, who we thank for their contributions:";
    }

    /// <summary>
    /// Reads TranslationText3.SelectOneRecruitTranslations at the current index.
    /// </summary>
    public static string SelectOneRecruit()
    {
        return TranslationText3.SelectOneRecruitTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.ChestDropsInformationTranslations at the current index.
    /// </summary>
    public static string ChestDropsInformation()
    {
        return TranslationText3.ChestDropsInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.FreeTranslations at the current index.
    /// </summary>
    public static string Free()
    {
        return TranslationText3.FreeTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.UpgradeQuestionTranslations, separate from the Upgrade label in
    /// TranslationText0.
    /// </summary>
    public static string UpgradeQuestion()
    {
        return TranslationText3.UpgradeQuestionTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.ReplaceQuestionTranslations, separate from the plain Replace label
    /// further down.
    /// </summary>
    public static string ReplaceQuestion()
    {
        return TranslationText3.ReplaceQuestionTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.WhatsThisTranslations at the current index.
    /// </summary>
    public static string WhatsThis()
    {
        return TranslationText3.WhatsThisTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.ChestsTranslations, a heading separate from the individual chest
    /// names above.
    /// </summary>
    public static string Chests()
    {
        return TranslationText3.ChestsTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.HowToPlayTranslations at the current index.
    /// </summary>
    public static string HowToPlay()
    {
        return TranslationText3.HowToPlayTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.StoreTranslations. The longer store text comes from StoreInformation
    /// in TranslationText4.
    /// </summary>
    public static string Store()
    {
        return TranslationText3.StoreTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.AttributesTranslations. The matching longer text is in
    /// TranslationText5.
    /// </summary>
    public static string Attributes()
    {
        return TranslationText3.AttributesTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.SpecialsTranslations at the current index.
    /// </summary>
    public static string Specials()
    {
        return TranslationText3.SpecialsTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.HealthTranslations at the current index.
    /// </summary>
    public static string Health()
    {
        return TranslationText3.HealthTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.DamageTranslations at the current index.
    /// </summary>
    public static string Damage()
    {
        return TranslationText3.DamageTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.RangeTranslations, distinct from the lower-case "ranged" label kept
    /// in this class.
    /// </summary>
    public static string Range()
    {
        return TranslationText3.RangeTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.SpeedTranslations, distinct from the colon-terminated speed labels
    /// kept in this class.
    /// </summary>
    public static string Speed()
    {
        return TranslationText3.SpeedTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.TapHereTranslations at the current index.
    /// </summary>
    public static string TapHere()
    {
        return TranslationText3.TapHereTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.NewUnitAvailableTranslations at the current index.
    /// </summary>
    public static string NewUnitAvailable()
    {
        return TranslationText3.NewUnitAvailableTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.ReplaceTranslations at the current index.
    /// </summary>
    public static string Replace()
    {
        return TranslationText3.ReplaceTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.ReturnTranslations at the current index.
    /// </summary>
    public static string Return()
    {
        return TranslationText3.ReturnTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.HowToWinInformationTranslations. The short heading comes from
    /// HowToWin.
    /// </summary>
    public static string HowToWinInformation()
    {
        return TranslationText3.HowToWinInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.ControlsInformationTranslations. The short heading comes from
    /// Controls.
    /// </summary>
    public static string ControlsInformation()
    {
        return TranslationText3.ControlsInformationTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.ControlsTranslations at the current index.
    /// </summary>
    public static string Controls()
    {
        return TranslationText3.ControlsTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.HowToWinTranslations at the current index.
    /// </summary>
    public static string HowToWin()
    {
        return TranslationText3.HowToWinTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.BonusesTranslations at the current index.
    /// </summary>
    public static string Bonuses()
    {
        return TranslationText3.BonusesTranslations[Manager.instance.getLanguageIndex()];
    }

    /// <summary>
    /// Reads TranslationText3.BonusesInformationTranslations. Like every forwarding method here, it
    /// throws if the index falls outside that table.
    /// </summary>
    public static string BonusesInformation()
    {
        return TranslationText3.BonusesInformationTranslations[Manager.instance.getLanguageIndex()];
    }
}
