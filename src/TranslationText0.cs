/*
 * Holds fixed UI and unit-description text for sixteen phrases. Each phrase is a public static
 * string array whose slot 0 is the English text and whose later slots give the same phrase in
 * other languages. All the arrays keep one shared slot order of 26 entries, so a single language
 * index reads matching text from any of them. There are no methods: the strings are read directly
 * through the class name. Because no field is readonly or const, any code can replace an entry or
 * a whole array, and every reader sees the change at once.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but declares only static fields. The arrays belong to the class
/// rather than to any component instance, so they are shared by every instance and can be read even
/// when none exists in a scene.
/// </summary>
public class TranslationText0 : MonoBehaviour {


	/// <summary>
	/// Slot order used by every array: 0 English, 1 Chinese, 2 Arabic, 3 Azerbaijani, 4 Bengali, 5
	/// Filipino, 6 French, 7 German, 8 Hindi, 9 Indonesian, 10 Italian, 11 Japanese, 12 Korean, 13
	/// Kurdish, 14 Pashto, 15 Persian, 16 Polish, 17 Portuguese, 18 Punjabi, 19 Russian, 20
	/// Spanish, 21 Tamil, 22 Thai, 23 Turkish, 24 Urdu, 25 Vietnamese. For example, index 19 gives
	/// "Наносит урон по площади" here and "Не может атаковать" in CantAttackTranslations.
	/// </summary>
	public static string[] DealsSplashDamageTranslations={"Deals splash damage",
		"优惠溅射伤害",
		"عروض دفقة الضرر",
		"Deals zərər splash",
		"হত্যা ক্ষতি স্প্ল্যাশ",
		"Deal splash pinsala",
		"Porte un coup de splash damage (éclaboussure)",
		"Angebote Flächenschaden",
		"सौदा क्षति छप",
		"Penawaran percikan kerusakan",
		"Offerte Splash Damage",
		"お得な情報は、被害をスプラッシュ",
		"거래는 손상 스플래시",
		"Deals splash ziyan",
		"معاملې ته وشیندی د زيان",
		"تخفیف چلپ چلوپ آسیب",
		"Okazja Splash Damage",
		"Ofertas Splash Damage",
		"ਸੌਦੇ ਨੁਕਸਾਨ ਦਾ ਛਿੱਟੇ",
		"Наносит урон по площади",
		"Ofertas de Splash Damage",
		"ஒப்பந்தங்கள் சேதம் ஸ்பிளாஸ்",
		"ข้อเสนอที่สาดความเสียหาย",
		"Fiyatlar hasar sıçrama",
		"ڈیلز سپلیش نقصان",
		"Ưu đãi giật gân thiệt hại"};


	/// <summary>
	/// Longer form of the CantAttackTranslations phrase. Both arrays hold 26 entries in the same
	/// slot order, so one index picks the same language in each.
	/// </summary>
	public static string[] CantAttackWhileMovingTranslations = { "Can't attack while moving",
		"而移动无法攻击",
		"لا يمكن أن الهجوم بينما تتحرك",
		"hərəkət edərkən hücum edə bilməz",
		"যখন চলন্ত আক্রমণ করা যাবে না",
		"Hindi pag-atake habang nililipat",
		"Impossible d’attaquer et de se déplacer au même temps",
		"Kann nicht während der Bewegung angreifen",
		"जबकि आगे बढ़ पर हमला नहीं कर सकते",
		"tidak bisa menyerang saat bergerak",
		"non può attaccare durante il movimento",
		"移動しながら攻撃できません",
		"이동하면서 공격 할 수 없다",
		"ne dikarin êrîşî zemina",
		"په داسې حال کې روان بريدونه نه کولای شي",
		"نمی تواند حمله در حالی که در حال حرکت",
		"Nie można atakować podczas ruchu",
		"não pode atacar enquanto se move",
		"ਜਦਕਿ ਵਧਣਾ ਹਮਲਾ ਨਹੀ ਕੀਤਾ ਜਾ ਸਕਦਾ",
		"Не может атаковать во время движения",
		"No se puede atacar en movimiento",
		"நகரும் போது தாக்க முடியாது",
		"ไม่สามารถโจมตีในขณะเคลื่อนย้าย",
		"hareket ettirirken saldırı olamaz",
		"منتقل جبکہ حملہ نہیں کر سکتے",
		"không thể tấn công trong khi di chuyển"};


	/// <summary>
	/// Slot 17 contains two U+200B zero-width spaces between "amigáveis" and "na". They render
	/// invisibly but count toward the string's Length and take part in any ordinal comparison or
	/// search on the text.
	/// </summary>
	public static string[] HealsAllFriendlyUnitsInRangeTranslations = { "Heals all friendly units in range",
		"医治范围内的所有友方单位",
		"يشفي جميع الوحدات الصديقة في مجموعة",
		"intervalında bütün dostluq kontur şəfa",
		"সীমার মধ্যে সব বন্ধুত্বপূর্ণ ইউনিট হিলস",
		"Heals ang lahat ng friendly na mga yunit sa hanay",
		"Vous permet de guérir toute unité amicale à portée",
		"Heilt alle freundlichen Einheiten in Reichweite",
		"श्रेणी में सभी अनुकूल इकाइयों को चंगा",
		"Menyembuhkan unit semua ramah di kisaran",
		"Guarisce tutte le unità amiche nella gamma",
		"範囲内の全ての自軍ユニットを癒します",
		"범위에있는 모든 아군 유닛을 고치시다",
		"Qenc hemû yekîneyên dostane li range",
		"په لړ ټولو دوستانه واحدونو کې روغیږي",
		"بهبود می یابد واحد همه دوستانه در محدوده",
		"Leczy wszystkie sojusznicze jednostki w zakresie",
		"Cura todas as unidades amigáveis \u200B\u200Bna faixa",
		"ਸੀਮਾ ਹੈ, ਵਿੱਚ ਸਾਰੇ ਦੋਸਤਾਨਾ ਯੂਨਿਟ ਨੂੰ ਠੀਕ ਕਰਨਾ",
		"Лечит все дружественные единицы в диапазоне",
		"Cura a todas las unidades amigas en el rango",
		"வரம்பில் உள்ள அனைத்து நட்பு அலகுகள் ஆற்றும்",
		"สมานมิตรหน่วยทั้งหมดในช่วง",
		"aralığındaki tüm dost birimleri Doldurur",
		"رینج میں سے سب دوستانہ اکائیوں کو شفا دیتا ہے",
		"Chữa lành các đơn vị tất cả thân thiện trong phạm vi" };


	/// <summary>
	/// Length is 26 here as in every array in this class, so valid indices run from 0 to 25. Any
	/// other index throws IndexOutOfRangeException when the array is read.
	/// </summary>
	public static string[] CantAttackTranslations = {	"Can't attack",
		"无法攻击",
		"لا يمكن أن الهجوم",
		"hücum edə bilməz",
		"আক্রমণ করা যাবে না",
		"Hindi pag-atake",
		"Impossible d'attaquer",
		"Kann nicht angreifen",
		"हमला नहीं कर सकते",
		"tidak bisa menyerang",
		"Non puoi attaccare",
		"攻撃できません",
		"공격 할 수 없다",
		"ne dikarin êrîşî",
		"بريد نه شي کولای",
		"نمی تواند حمله",
		"Nie można atakować",
		"não pode atacar",
		"ਹਮਲਾ ਨਹੀ ਕੀਤਾ ਜਾ ਸਕਦਾ",
		"Не может атаковать",
		"No se puede atacar",
		"தாக்க முடியாது",
		"ไม่สามารถโจมตี",
		"saldıramaz Can",
		"حملہ نہیں کر سکتے",
		"không thể tấn công"};



	/// <summary>
	/// Flavour line rather than a description of a mechanic. Slots 1 and 11 end with the full-width
	/// "！" while the others use an ASCII exclamation mark.
	/// </summary>
	public static string[] ABloodyTankItIsTranslations = { 	"A bloody tank it is!",
		"一场血腥的坦克啊！",
		"دبابة الدموي هو!",
		"Bu qanlı tank!",
		"একটি রক্তাক্ত ট্যাংক এটা!",
		"Isang madugong tangke na ito ay!",
		"Quel char bien solid!!",
		"Ein blutiger Tank ist es!",
		"एक खूनी टैंक है!",
		"Sebuah tangki berdarah itu!",
		"Un serbatoio di sangue, che è!",
		"それは血まみれのタンク！",
		"그것이 피 묻은 탱크!",
		"A tank bi xwîn e!",
		"يو خونړۍ ټانک دا ده!",
		"مخزن خونین آن است!",
		"Co za zbiornik!",
		"Um tanque sangrenta que é!",
		"ਇੱਕ ਖ਼ੂਨੀ ਸਰੋਵਰ ਇਸ ਨੂੰ ਹੈ!",
		"Кровавый танк это!",
		"Un tanque con sangre que es!",
		"இருந்து இரத்தம் வரும் தொட்டி அது!",
		"ถังเลือดมันเป็น!",
		"öyle bir kanlı tankı!",
		"ایک خونی ٹینک یہ ہے!",
		"Một bể đẫm máu đó là!" };


	/// <summary>
	/// The trailing comma after the last entry is allowed by C# array initializers and adds no
	/// element, so Length stays 26 like the other arrays.
	/// </summary>
	public static string[] OnlyTakeDamageOncePerSecondTranslations = { "Only takes damage once per second.",
		"只需要每秒一次的伤害。",
		"يستغرق سوى الضرر مرة واحدة في الثانية الواحدة.",
		"Yalnız saniyədə bir dəfə zərər edir.",
		"শুধু প্রতি সেকেন্ডে একবার ক্ষতি লাগে।",
		"Lamang ay tumatagal ng pinsala sa isang beses sa bawat segundo.",
		"Ne subit des dégâts qu'une fois par seconde.",
		"Nur Schaden nimmt einmal pro Sekunde.",
		"केवल प्रति सेकंड एक बार क्षति लेता है।",
		"Hanya mengambil kerusakan sekali per detik.",
		"Solo prende danni una volta al secondo.",
		"毎秒1回ダメージを受けるだけです。",
		"만 초당 한 번 피해를.",
		"Tenê digire ziyan carekê duyemîn.",
		"یوازې په سلو کې د دوهم ځل زيان نیسي.",
		"فقط طول می کشد آسیب یک بار در هر ثانیه.",
		"Otrzymuje obrażenia tylko w ciągu sekundy",
		"Só leva dano uma vez por segundo.",
		"ਕੇਵਲ ਪ੍ਰਤੀ ਸਕਿੰਟ ਇਕ ਵਾਰ ਨੁਕਸਾਨ ਨੂੰ ਲੱਗਦਾ ਹੈ.",
		"Только получает урон раз в секунду.",
		"Sólo sufre daño una vez por segundo.",
		"ஒரே விநாடிக்கு ஒருமுறை சேதம் எடுக்கும்.",
		"ใช้เวลาเพียงครั้งเดียวให้เกิดความเสียหายต่อวินาที",
		"Sadece saniyede bir kez hasar alır.",
		"صرف فی سیکنڈ ایک بار ہونے والے نقصان سے لیتا ہے.",
		"Chỉ mất thiệt hại một lần mỗi giây.",};





	/// <summary>
	/// Also ends with a trailing comma followed by whitespace before the closing brace. Neither
	/// adds an element, so the count remains 26.
	/// </summary>
	public static string[] ShootsThroughEnemiesTranslations = { 				"Shoots through enemies",
		"射穿敌人",
		"يطلق النار من خلال الأعداء",
		"düşmən vasitəsilə güllələyib",
		"শত্রুদের মাধ্যমে খুন",
		"Shoots sa pamamagitan kaaway",
		"Ca tire à travers vos ennemis et atteint même ce qui est derrière eux",
		"Schießt durch Feinde",
		"दुश्मनों के माध्यम से गोली मारता है",
		"Tunas melalui musuh",
		"Spara attraverso i nemici",
		"敵を通して撃ち",
		"적을 쏘고",
		"Beşera bi dijminên",
		"د دښمنانو له لارې د څانګو",
		"شاخه را از طریق دشمنان",
		"Strzela przez wrogów",
		"Atira através de inimigos",
		"ਦੁਸ਼ਮਣ ਦੁਆਰਾ ਵਧਣੀ",
		"Стреляет сквозь врагов",
		"Dispara a través de enemigos",
		"எதிரிகள் மூலம் சுட்டுவிடுகிறான்",
		"ข้าวกล้าผ่านศัตรู",
		"düşmanları ile çeker",
		"دشمنوں کے ذریعے گولی مار دیتی ہے",
		"Bắn qua kẻ thù",		};


	/// <summary>
	/// Entries are plain text with no format placeholders, escape sequences or markup, so each slot
	/// can be shown exactly as stored.
	/// </summary>
	public static string[] SlowsEnemyMovementTranslations = { 			"Slows enemy movement",
		"减慢敌人移动",
		"تباطؤ حركة العدو",
		"Yavaşlatır düşmən hərəkət",
		"গতি শত্রু আন্দোলন",
		"Slows kaaway kilusan",
		"Ca ralenti le mouvement de vos ennemis",
		"Verlangsamt Feind Bewegung",
		"धीमा दुश्मन आंदोलन",
		"gerakan musuh Melambat",
		"il movimento nemico rallenta",
		"遅くなるの敵の動き",
		"감속 적 운동",
		"tevgera dijmin de sist û",
		"د خوځولو په دښمن غورځنګ",
		"حرکت دشمن را کند می کند",
		"Spowalnia ruch wroga",
		"Retarda o movimento inimigo",
		"ਭੜਕਦਾ ਦੁਸ਼ਮਣ ਨੂੰ ਲਹਿਰ ਨੂੰ",
		"Замедляет движение врага",
		"Se desacelera el movimiento enemigo",
		"தாமதப்படுத்தி எதிரி இயக்கம்",
		"ศัตรูเคลื่อนไหวช้า",
		"Slows düşman hareketi",
		"سست دشمن تحریک",
		"phong trào kẻ thù Làm chậm"	};


	/// <summary>
	/// Each slot packs several short sentences into one string, separated by punctuation or spaces.
	/// None of them contains a newline character, so any wrapping depends on the display width.
	/// </summary>
	public static string[] ItExplodesNoSurvivorsOnEitherSideTranslations = { 	"It explodes. No survivors. On either side.",
		"它爆炸。没有幸存者。在两侧。",
		"ان ينفجر. لا ناجين. على أحد الجانبين.",
		"Bu partlayır. No xilas. hər tərəfdən.",
		"এটি explodes। কোন বেঁচে। অপরদিকে.",
		"Ito explodes. Hindi nakaligtas. Sa magkabilang panig.",
		"Il s’éclate. Il n’y a aucun survivant. De deux côtés.",
		"Es explodiert. Keine Überlebenden. Beiderseits.",
		"यह फूट पड़ता है। कोई जीवित बचे। दोनों ओर।",
		"Meledak. Tidak ada yang selamat. Di sisi lain.",
		"Esplode. Non ci sono sopravvissuti. Da entrambe le parti.",
		"それは爆発します。生存者ありません。いずれかの側に。",
		"그것은 폭발. 생존자 없습니다. 아무 쪽이나.",
		"Ev diteqe. No saxmayî. Li kêlekekê.",
		"دا چاودنه. نه ژغورل. د سيند دواړو خواو.",
		"آن را منفجر. بدون بازماندگان. در هر دو طرف.",
		"Wybuch. Nikt nie przeżył. Po obu stronach.",
		"Ela explode. Não há sobreviventes. Em ambos os lados.",
		"ਇਹ ਫਟਿਆ. ਕੋਈ ਬਚੇ. ਕਿਸੇ ਵੀ ਪਾਸੇ 'ਤੇ.",
		"Взрыв. Никого нет в живых.",
		"Que explote. No hay supervivientes. A cada lado.",
		"அது வெடித்து சிதறுகிறது. இல்லை தப்பியவர்கள். இருபுறமும்.",
		"มันจะระเบิด ไม่มีผู้รอดชีวิต ด้านใดด้านหนึ่ง",
		"Bu patlar. Hayatta kalan yok. Her iki tarafta.",
		"یہ فٹ. کسی کو زندہ. دونوں اطراف.",
		"Nó phát nổ. Không ai sống sót. Ở hai bên."	};



	/// <summary>
	/// Slot 13 holds exactly the same text as slot 0, so that language shows the English word.
	/// </summary>
	public static string[] UpgradeTranslations = {	"Upgrade",
		"升级",
		"تطوير",
		"təkmilləşdirmək",
		"আপগ্রেড",
		"I-upgrade",
		"Mettez-vous à niveau",
		"Aktualisierung",
		"अपग्रेड",
		"Meningkatkan",
		"aggiornamento",
		"アップグレード",
		"업그레이드",
		"Upgrade",
		"ترفیع",
		"ارتقا",
		"Aktualizacja",
		"Atualizar",
		"ਅੱਪਗਰੇਡ",
		"Улучшение",
		"Mejorar",
		"மேம்படுத்தல்",
		"อัพเกรด",
		"Yükselt",
		"اپ گریڈ",
		"nâng cấp" }; 


	/// <summary>
	/// Slot 6 holds a full exclamation while most other slots hold a single word. The same label
	/// can therefore differ widely in length from one language to another.
	/// </summary>
	public static string[] BattleTranslations = { 			"Battle",
		"战斗",
		"معركة",
		"döyüş",
		"যুদ্ধ",
		"labanan",
		"Commencer la bataille!",
		"Schlacht",
		"लड़ाई",
		"Pertarungan",
		"Battaglia",
		"戦い",
		"전투",
		"Şer",
		"د جګړې د",
		"نبرد",
		"Bitwa",
		"Batalha",
		"ਬੈਟਲ",
		"Сражайтесь",
		"Batalla",
		"போர்",
		"การต่อสู้",
		"Savaş",
		"جنگ",
		"trận đánh" }; 

	/// <summary>
	/// The figure 100 appears as digits in every slot. Slots 2 and 14 use the Arabic-script percent
	/// sign "٪" instead of "%". Slots 15 and 24 write the percentage as a word after the number
	/// rather than using a sign.
	/// </summary>
	public static string[] OfRevenueRaisedGoesToCharityTranslations = { 			"100% of revenue raised goes to charity!",
		"提出了收入的100％用于慈善事业！",
		"100٪ من الإيرادات المتحققة يذهب للجمعيات الخيرية!",
		"qaldırılmış gəlir 100% xeyriyyə gedir!",
		"উত্থাপিত রাজস্ব 100% দাতব্য যায়!",
		"100% ng kita itinaas napupunta sa kawanggawa!",
		"100% des recettes obtenues sont versées à la charité!",
		"100% der Einnahmen für wohltätige Zwecke angehoben geht!",
		"उठाया आय का 100% दान की जाती है!",
		"100% dari pendapatan dibesarkan pergi untuk amal!",
		"100% del gettito va in beneficenza!",
		"上げ、収益の100％が慈善団体に行きます！",
		"상승 수익의 100 %가 자선 단체에 간다!",
		"100% ji dahatê rakir diçe sedeqe!",
		"100٪ د عوایدو د راپورته ته صدقه ځي!",
		"100 درصد از درآمد مطرح می رود به خیریه!",
		"100% zebranych dochodów idzie na cele charytatywne!",
		"100% da receita arrecadado vai para caridade!",
		"ਉਭਾਰਿਆ ਮਾਲੀਆ ਦੇ 100% ਦਾਨ ਕਰਨ ਲਈ ਚਲਾ!",
		"100% от получаемого дохода идет на благотворительность!",
		"100% de los ingresos recaudado se destina a la caridad!",
		"100% வருவாய் எழுப்பப்பட்ட அறக்கட்டளைக்குச் செல்லும்!",
		"100% ของรายได้ยกขึ้นไปเพื่อการกุศล!",
		"yükseltilmiş gelirin% 100 sadaka gidiyor!",
		"آمدنی کا 100 فیصد اٹھایا صدقہ کو جاتا ہے!",
		"100% doanh thu lớn lên đi để làm từ thiện!" }; 

	/// <summary>
	/// Each slot is a single exclamatory sentence. Slots 1 and 11 use the full-width "！" and the
	/// rest use an ASCII "!", matching the pattern in ABloodyTankItIsTranslations.
	/// </summary>
	public static string[] TheseChestsOpenStraightAwayTranslations = { 			"These chests open straight away!",
		"这些箱子打开，立竿见影！",
		"فتح هذه صدورهم على الفور!",
		"Bu ürəklərdə hemen açmaq!",
		"এই চেস্ট সোজা দূরে খুলো!",
		"Ang mga chests binuksan kaagad!",
		"Ces coffres s’ouvrent tout de suite!",
		"Diese Truhen öffnen sofort!",
		"इन चेस्ट सीधे खोलें!",
		"dada ini membuka langsung!",
		"Queste casse aprono subito!",
		"これらの宝箱はすぐに開きます！",
		"이 가슴은 바로 열어!",
		"Ev singên veke sererast!",
		"دا سینو دابرخه نيغه لرې!",
		"این سینه باز فورا!",
		"Te skrzynie otwierają się od razu!",
		"Estas caixas abrir de imediato!",
		"ਇਹ ਚੇਸਟ ਤੁਰੰਤ ਨੂੰ ਖੋਲ੍ਹਣ!",
		"Эти сундуки открыть сразу!",
		"Estos cofres abren enseguida!",
		"இந்த மார்பில் உடனே திறக்க!",
		"หัวอกเหล่านี้เปิดทันที!",
		"Bu sandıklar hemen aç!",
		"یہ چیسٹ فورا کھول!",
		"Những hòm mở ngay lập tức!" }; 



	/// <summary>
	/// The "\r\n" sequence splits most entries into a banner line and a title line. For example,
	/// slot 0 shows "!! SPECIAL !!" above "Lord's Bonus". Slots 11, 12, 14 and 15 contain no line
	/// break and render as a single line.
	/// </summary>
	public static string[] SpecialLordsBonusTranslations = { 		"!! SPECIAL !!\r\nLord's Bonus",
		"！特别！\r\n君王的奖金",
		"!! SPECIAL !!\r\nمنحة الرب لل",
		"!! XÜSUSİ !!\r\nRəbbin Bonus",
		"!! বিশেষ !!\r\nপ্রভুর বোনাস",
		"!! ESPESYAL NA !!\r\nBonus ng Panginoon",
		"!! SPÉCIAL !!\r\nBonus de seigneur",
		"!! BESONDERE !!\r\nHerrn Bonus",
		"!! विशेष !!\r\nलॉर्ड्स बोनस",
		"!! KHUSUS !!\r\nBonus Tuhan",
		"!! SPECIALE !!\r\nBonus del Signore",
		"!!特別 ！！主のボーナス",
		"!! SPECIAL! 주님의 보너스",
		"!! TAYBETÎ !!\r\nBonus Xudan",
		"!! ځانګړی !! رب د کارټ انعام",
		"! ویژه! پاداش خداوند",
		"!! PROMOCJA !!\r\nBonus Lorda",
		"!! ESPECIAL !!\r\nBonus do Senhor",
		"!! ਵਿਸ਼ੇਸ਼ !!\r\nਪ੍ਰਭੂ ਦਾ ਬੋਨਸ",
		"!! ОСОБЫЙ !!\r\nБонус Господа",
		"!! ESPECIAL !!\r\nBonificación del Señor",
		"!! சிறப்பு !!\r\nலார்ட்ஸ் போனஸ்",
		"!! พิเศษ !!\r\nโบนัสพระเจ้า",
		"!! ÖZEL !!\r\nLord'un Bonus",
		"!! خصوصی !!\r\nرب کا بونس",
		"!! ĐẶC BIỆT !!\r\nBonus Chúa" }; 

	/// <summary>
	/// Follows the same two-line pattern as SpecialLordsBonusTranslations. Here slot 1 also lacks
	/// "\r\n", joining slots 11, 12, 14 and 15 as single-line entries.
	/// </summary>
	public static string[] SpecialWarriorsBonusTranslations = { 		"!! SPECIAL !!\r\nWarrior's Bonus",
		"！特别！战士的奖金",
		"!! SPECIAL !!\r\nمكافأة المحارب",
		"!! XÜSUSİ !!\r\nWarrior Bonus",
		"!! বিশেষ !!\r\nওয়ারিয়র এর বোনাস",
		"!! ESPESYAL NA !!\r\nBonus ni Warrior",
		"!! SPÉCIAL !!\r\nBonus de guerrier",
		"!! BESONDERE !!\r\nWarrior Bonus",
		"!! विशेष !!\r\nवॉरिअर्स बोनस",
		"!! KHUSUS !!\r\nBonus Warrior",
		"!! SPECIALE !!\r\nBonus del Guerriero",
		"!!特別 ！！戦士のボーナス",
		"!! SPECIAL! 전사의 보너스",
		"!! TAYBETÎ !!\r\nBonus Warrior da",
		"!! ځانګړی !! محاربې د کارټ انعام",
		"! ویژه! پاداش جنگجو",
		"!! PROMOCJA !!\r\nBonus Wojownika",
		"!! ESPECIAL !!\r\nBonus do guerreiro",
		"!! ਵਿਸ਼ੇਸ਼ !!\r\nਯੋਧੇ ਦਾ ਬੋਨਸ",
		"!! ОСОБЫЙ !!\r\nБонус Воина",
		"!! ESPECIAL !!\r\nBono de Guerrero",
		"!! சிறப்பு !!\r\nவாரியர்'ஸ் போனஸ்",
		"!! พิเศษ !!\r\nโบนัสนักรบ",
		"!! ÖZEL !!\r\nSavaşçının Bonus",
		"!! خصوصی !!\r\nواریر کی بونس",
		"!! ĐẶC BIỆT !!\r\nBonus Warrior" }; 

	/// <summary>
	/// The single-line slots here are 1, 11, 12, 14, 15 and 24. Slot 23 contains two U+200B
	/// zero-width spaces before "Bonus"; they are invisible on screen but counted in Length and in
	/// string comparisons.
	/// </summary>
	public static string[] SpecialBeginnersBonusTranslations = { 		"!! SPECIAL !!\r\nBeginner's Bonus",
		"！特别！初学者的奖金",
		"!! SPECIAL !!\r\nمكافأة المبتدئين",
		"!! XÜSUSİ !!\r\nBaşlayanlar Bonus",
		"!! বিশেষ !!\r\nশিক্ষানবিস এর বোনাস",
		"!! ESPESYAL NA !!\r\nBonus ng Nagsisimula",
		"!! SPÉCIAL !!\r\nBonus de débutant",
		"!! BESONDERE !!\r\nAnfängerbonus",
		"!! विशेष !!\r\nप्रारंभिक बोनस",
		"!! KHUSUS !!\r\nBonus pemula",
		"!! SPECIALE !!\r\nBonus per principianti",
		"!!特別 ！！初心者のためのボーナス",
		"!! SPECIAL! 초보자 보너스",
		"!! TAYBETÎ !!\r\nBonus destpêkê",
		"!! ځانګړی !! لومړنی د کارټ انعام",
		"! ویژه! پاداش مبتدی",
		"!! PROMOCJA !!\r\nBonus dla początkujących",
		"!! ESPECIAL !!\r\nBonus de principiante",
		"!! ਵਿਸ਼ੇਸ਼ !!\r\nਸ਼ੁਰੂਆਤੀ ਦਾ ਬੋਨਸ",
		"!! ОСОБЫЙ !!\r\nБонус для начинающих",
		"!! ESPECIAL !!\r\nBono para principiantes",
		"!! சிறப்பு !!\r\nதொடக்க போனஸ்",
		"!! พิเศษ !!\r\nโบนัสเริ่มต้นของ",
		"!! ÖZEL !!\r\nBaşlangıç \u200B\u200BBonus",
		"!! خصوصی !! مبتدی بونس",
		"!! ĐẶC BIỆT !!\r\nBonus mới bắt đầu" }; 


}
