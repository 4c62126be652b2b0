/*
 * Holds the store information message about gems as one static table of translated strings, one
 * entry for each language. Each entry is built from string literals joined with "+", which the
 * compiler folds into a single constant, so the split lines only wrap the source and add nothing
 * at run time. The order of entries follows the language banners: English at index 0, then
 * Chinese, Arabic, Azerbaijani, Bengali, Filipino, French, German, Hindi, Indonesian, Italian,
 * Japanese, Korean, Kurdish, Pashto, Persian, Polish, Portuguese, Punjabi, Russian, Spanish,
 * Tamil, Thai, Turkish, Urdu, and Vietnamese at index 25. Code that reads the table must pick
 * entries by that position, since nothing in the array stores which language an entry belongs to.
 * Only the English entry uses "\r\n\r\n" to split its paragraphs, so line breaks differ between
 * languages.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but declares no instance members, so the table is read through the
/// class name and needs no component on any object. StoreInformationTranslations is a public static
/// field, so one array is shared by all readers and is created when the type is first used. Because
/// it is neither readonly nor a constant, any code can replace the whole array or a single entry,
/// and every later reader then sees the change. Adding a language means adding its string at the
/// matching position in the list. The final trailing comma is allowed by C# and adds no empty
/// entry, so the array has 26 elements.
/// </summary>
public class TranslationText4 : MonoBehaviour
{

	/********
** English **
********/

public static string[] StoreInformationTranslations = new string[]{
"Flag Wars' purpose is to raise money for our charity "+
"'Brainwave' - which means we do sell gems in the store.\r\n\r\n"+
"We've tried to design it so gems will only speed up the "+
"game, not give you any special powers or rare items or "+
"anything like that, so you can play completely without "+
"spending any money.\r\n\r\n"+
"But if you do feel like donating to charity, gems can be "+
"spent on instantly unlocking the chests you've won, or on "+
"buying the gold or super-rare chests below (you can win "+
"them all from matches too!)",

/********
** Chinese **
********/

"旗帜战争'的目的是为我们慈善机构'脑波'筹集资金 "+
"- 这意味着我们在商店销售宝石。我们试图设计它，"+
"所以宝石只会加速游戏，不会给你任何特殊的力量或稀有物品"+
"或类似的东西，所以你可以完全玩游戏而不花钱。但是，"+
"如果你确实想捐赠给慈善机构，那么宝石可以花在即时解锁你"+
"赢得的箱子上，或者购买下面的黄金或超级珍贵箱子（你也可"+
"以从比赛中赢得全部）！",

/********
** Arabic **
********/

"علم الحروب الغرض من ذلك هو جمع المال لدينا الخيرية الفكرة الرائعة "+
" - وهو ما يعني أننا لا تبيع الأحجار الكريمة في المخزن."+
"لقد حاولنا في تصميم ذلك حتى الأحجار الكريمة ستسرع "+
"فقط حتى لعبة، لا تعطيك أي صلاحيات خاصة أو العناصر النادرة أو "+
"أي شيء من هذا القبيل، حتى تتمكن من اللعب تماما دون إنفاق أي أموال."+
"ولكن إذا كنت لا تشعر مثل التبرع للجمعيات الخيرية، والأحجار "+
"الكريمة يمكن أن تنفق على الفور فتح صدورهم كنت قد حصلت، أو على شراء "+
"الذهب أو فائقة نادرة صدورهم أدناه(يمكنك الفوز بها كل من المباريات أيضا!)",

/********
** Azerbaijani **
********/

"biz mağaza daşlar satmaq deməkdir - Flag Wars Brainwave '' "+
"məqsəd bizim xeyriyyəçilik üçün pul qaldırmaq üçün.Biz daşlar "+
"yalnız kimi, hər hansı bir xüsusi səlahiyyətləri və ya nadir maddələr "+
"və ya bir şey vermək, oyun deyil, sürətləndirmək, belə ki, dizayn "+
"denedim, belə ki, hər hansı bir pul sərf etmədən tamamilə oynaya bilər."+
"Siz xeyriyyəçilik Bağış kimi hiss əgər Lakin, daşlar(siz də matçlarda "+
"onlara bütün qazanmaq bilər!) anında qalib sonra ürəklərdə çıxartmaq, və ya "+
"aşağıda qızıl və ya super - nadir ürəklərdə satın sərf edilə bilər",

/********
** Bengali **
********/

"যার মানে আমরা দোকান রত্ন বিক্রি না - পতাকা যুদ্ধ তাৎক্ষণিক "+
"প্রেরণা '' উদ্দেশ্য আমাদের দাতব্য জন্য টাকা বাড়াতে হয়। আমরা "+
"এটা ডিজাইন করতে তাই রত্ন শুধুমাত্র আপনি যে মত কোন বিশেষ "+
"ক্ষমতা বা বিরল আইটেম বা কিছু দিতে খেলা গতি বাড়াতে হবে, "+
"না চেষ্টা করেছি, যাতে আপনি কোন টাকা খরচা না করে সম্পূর্ণরূপে "+
"প্লে করতে পারেন। পক্ষান্তরে দান মত মনে করেন, রত্ন সঙ্গে সঙ্গে "+
"বুকের আপনি জয়ী করেছি আনলক বা নীচে স্বর্ণ বা সুপার - "+
"বিরল চেস্ট কেনার উপর ব্যয় করা যেতে পারে(আপনি ম্যাচ থেকে তাদের "+
"সব খুব জিততে পারে!)",

/********
** Filipino **
********/

"Flag Wars 'layunin ay upang taasan ng pera para sa aming charity"+
"' Brainwave '- na ang ibig sabihin namin magbenta ng hiyas sa "+
"tindahan. Sinubukan naming upang mag-disenyo ito upang hiyas ay "+
"tanging mapabilis ang laro, hindi magbibigay sa iyo ng anumang mga "+
"espesyal na kapangyarihan o bihirang mga item o anumang bagay tulad "+
"na, kaya maaari mong i-play ganap nang hindi gumagasta ng anumang pera. "+
"Ngunit kung ka makaramdam na parang pagbibigay ng donasyon sa kawanggawa, "+
"hiyas maaaring na ginugol sa agad na ina-unlock ang chests ikaw ay nanalo, "+
"o sa pagbili ng ginto o super-bihirang chests sa ibaba (maaari mong "+
"manalo ang lahat ng ito mula sa mga tugma masyadong!)",

/********
** French **
********/

"Le but du jeu de Guerres des Drapeaux est de lever des fonds pour "+
"notre organisation caritative, “Brainwave”. C’est pour ceci que nous "+
"vendons des pierres précieuses dans le magasin. Cependant nous avons "+
"conçu le jeu pour que vous puissiez y jouer sans dépenser d'argent."+
"C’est pourquoi ces pierres précieuses ne fassent qu'accélérer votre "+
"progrès dans le jeu au lieu de vous donner des pouvoirs spéciaux ou "+
"des objets rares etc. Cependant, si vous appréciez le jeu et que vous "+
"voulez aider notre association caritative, ces pierres précieuses peuvent "+
"être utilisées pour ouvrir instantanément les coffres que vous avez gagné, "+
"ou pour acheter des coffres d'or ou super - rares ci - dessous(vous pouvez "+
"pourtant également gagner ces objets lors vos batailles!)",

/********
** German **
********/

"Flag Wars' Ziel ist es, Geld für unsere Hilfsorganisation "+
"‘Brainwave’ zu sammeln - weshalb wir Edelsteine \u200B\u200Bim Store "+
"verkaufen. Wir haben versucht, es so zu gestalten, dass "+
"Edelsteine \u200B\u200Bnur das Spiel beschleunigen, jedoch keine "+
"besondere Kräfte oder seltene Gegenstände oder so ähnlich "+
"gewähren, so dass man auch ohne Geld zu bezahlen spielen kann. "+
"Aber wenn du für wohltätige Zwecke spenden möchtest, können "+
"Edelsteine zum Beispiel zum sofortigen Öffnen von Truhen "+
"genutzt werden, welche du im Spiel gewonnen hast. Sonst kannst "+
"du noch Gold oder super seltene truhen kaufen! (man kann sie "+
"aber auch durchs spielen erhalten!",

/********
** Hindi **
********/

"जिसका मतलब है कि हम दुकान में जवाहरात बेचते हैं - "+
"फ्लैग युद्धों ब्रेनवेव '' उद्देश्य हमारे दान के लिए "+
"पैसे जुटाने के लिए है '। हम इसे डिजाइन करने के लिए "+
"इतना जवाहरात केवल आपको लगता है कि जैसे किसी भी विशेष "+
"शक्तियां या दुर्लभ वस्तुओं या कुछ भी देने के खेल में तेजी "+
"लाने जाएगा, नहीं की कोशिश की है, तो आप किसी भी पैसा खर्च "+
"किए बिना पूरी तरह से खेल सकते हैं। लेकिन अगर आप दान में "+
"दे दिया की तरह महसूस करते हैं, जवाहरात तुरन्त चेस्ट आप "+
"जीते गए अनलॉक करने, या नीचे सोने या सुपर दुर्लभ चेस्ट खरीदने "+
"पर पर खर्च किया जा सकता है(आप मैचों में उन सब को भी जीत सकते हैं!)",

/********
** Indonesian **
********/

"Flag Wars' bertujuan untuk mengumpulkan uang untuk amal kami "+
"'Brainwave' - yang berarti kita menjual permata di toko. Kami "+
"sudah mencoba untuk merancang itu sehingga permata hanya akan "+
"mempercepat permainan, tidak memberikan apapun kekuasaan khusus "+
"atau barang-barang langka atau sesuatu seperti itu, sehingga Anda "+
"dapat memutar benar-benar tanpa mengeluarkan uang. Tapi jika Anda "+
"merasa seperti menyumbangkan untuk amal, permata dapat digunakan untuk langsung "+
"membuka peti Anda sudah menang, atau membeli emas atau super-langka dada "+
"bawah (Anda bisa menang mereka semua dari pertandingan juga!)",

/********
** Italian **
********/

"Flag Wars' obiettivo è quello di raccogliere "+
"fondi per la nostra carità 'Brainwave' - il che "+
"significa che vendiamo gemme nel negozio."+
"Abbiamo cercato di progettare in modo gemme accelereranno "+
"solo il gioco, non dare alcun potere speciale o oggetti rari "+
"o qualcosa di simile, in modo da poter giocare completamente "+
"senza spendere soldi."+
"Ma se avete voglia di donare in beneficenza, le gemme possono "+
"essere spesi per sbloccare immediatamente le casse che hai vinto, "+
"o per l'acquisto di casse d'oro o super - rare al di sotto"+
"(si può vincere tutte le partite da troppo!)",

/********
** Japanese **
********/

"旗ウォーズ脳波 『の目的は、私たちのチャリティーのための資金を"+
"調達することである』  -私たちは店で宝石を販売しないことを意味します。"+
"私たちは、あなたがお金を費やすことなく、完全に再生することができますので、"+
"宝石だけで、あなたに特別な力やレアアイテムまたはそのような何かを与えて"+
"いない、ゲームをスピードアップしますので、それを設計しようとしました。"+
"あなたは慈善事業に寄付するように感じる行う場合でも、宝石はあなたが"+
"獲得した宝箱のロックを解除し、即座に費やすことができ、または金または"+
"以下の超レア宝箱を買いに（あなたも試合からそれらすべてを獲得することができます！）",

/********
** Korean **
********/

"우리가 가게에서 보석을 판매하는 것을 의미 - 깃발 전쟁 브레인 "+
"웨이브 ''목적은 우리의 자선을위한 기금을 마련하는 것입니다 '. "+
"우리는 보석은 당신에게 그런 특별한 능력이나 레어 아이템 또는 "+
"아무것도를 제공, 게임을하지 속도가 향상됩니다 있도록 디자인을 "+
"시도했습니다, 그래서 당신은 돈을 지출하지 않고 완벽하게 재생할 "+
"수 있습니다. 당신은 자선 단체에 기부하는 것 같은 느낌 않는 경우에, "+
"보석 (당신이 너무 경기에서 모두 이길 수있다!) 즉시 원 한 가슴을 "+
"해제하거나 아래 금이나 슈퍼 희귀 한 가슴을 구입에 투입 할 수있다",

/********
** Kurdish **
********/

"Flag Wars 'armanc e ji bo komkirina peran ji bo xêrxwaziyê de me"+
"' Brainwave ' - ku tê mana em bifiroşe gems di store.Em tried dîzayna, "+
"da gems tenê dê lez bike game, ne, hûn ti hêzên taybet an tomar kêm "+
"an tiştekî wekî ku bide, da ku tu bi temamî bê xerc pere bilîze."+
"Lê eger tu hîs wek alîkariya diravî ji bo xêrxwaziyê de, gems dikare li "+
"ser derbas di şevekê de mifteyê bi ser singên we qezenc kiriye, an jî li "+
"ser kirîna zêr an super - rare singên ku li jêr(tu hemû wan ji maçên jî "+
"win!)",

/********
** Pashto **
********/

"Flag جنګونه 'موخه دا ده چې زموږ د خیریه د پیسو د لوړولو"+
"' Brainwave - چې دا مانا لري چې موږ په پلورنځي مه قيمتي وپلوري. "+
"موږ هڅه وکړه چې دا طرحه دومره قيمتي به یوازې د لوبې په چټکتیا، "+
"نه ستاسو په شان چې د کوم خاص واک او یا لږ توکي يا څه ورکړي، نو "+
"تاسو کولی شئ پرته له هر ډول د پیسو د لګښت په بشپړه توګه ولوبوي. "+
"خو که ستاسو په شان د خیریه وقف احساس کوئ، قيمتي کولای ولګول شي "+
"په فوري توګه د سینو تاسو وګټله رامنځته کېدو، يا د سرو زرو يا "+
"سوپر-نادره سینو لاندې اخلي (تاسو کولای شي له لوبې هغوی ټول هم ترلاسه کړي!)",

/********
** Persian **
********/

"پرچم جنگ، هدف این است که برای جمع آوری پول برای امور "+
"خیریه ما Brainwave با '- که به معنی ما به فروش سنگهای "+
"قیمتی در فروشگاه. ما سعی کرده ایم به طراحی آن، بنابراین "+
"تنها سنگهای خواهد شد تا سرعت بازی، شما هر گونه قدرت های "+
"ویژه و یا آیتم های نادر و یا چیزی شبیه به آن را، بنابراین "+
"شما می توانید به طور کامل بدون صرف پول بازی می کنند. "+
"اما اگر شما احساس می کنید مثل کمک به موسسه خیریه، سنگهای "+
"قیمتی را می توان در صرف فورا شکوفا کردن سینه شما برنده اید، "+
"و یا در خرید طلا یا فوق العاده نادر سینه زیر (شما می توانید "+
"همه آنها را از بازی بیش از حد برنده شدن!)",

/********
** Polish **
********/

"Celem Wojny Flag jest zebranie pieniędzy żeby wspomóc "+
"organizacje charytatywna “Brainwave”- dlatego też "+
"sprzedajemy klejnoty w sklepie. Klejnoty przyspieszają "+
"grę, ale nie dają żadnych specjalnych mocy dlatego możesz "+
"normalnie grać bez kupowania klejnotów. Jeśli jednak "+
"chciałbyś wspomóc “Brainwave”, kupione klejnoty mogą od "+
"razu odblokować skrzynie ktore wygrałeś lub możesz użyć "+
"ich do kupna złota albo bardzo rzadkich skrzyn.",

/********
** Portuguese **
********/

"Bandeira Wars' objetivo é arrecadar dinheiro para a nossa "+
"caridade 'Brainwave' - o que significa que vendem jóias na loja. "+"Tentamos projetá-lo de modo gemas só irá acelerar o jogo, não "+
"lhe dá nenhum poder especial ou itens raros ou qualquer coisa "+
"assim, então você pode jogar completamente sem gastar nenhum "+
"dinheiro. Mas se você se sentir como doar para a caridade, "+
"gemas pode ser gasto em desbloquear instantaneamente os baús que "+
"você ganhou, ou na compra de ouro ou super-raras baús abaixo (você "+
"pode ganhá-los todos de jogos também!)",

/********
** Punjabi **
********/

"ਜਿਸ ਦਾ ਮਤਲਬ ਹੈ ਕਿ ਸਾਨੂੰ ਸਟੋਰ ਵਿੱਚ ਹੀਰੇ ਵੇਚਣ ਕਰਦੇ - "+
"ਝੰਡਾ ਵਾਰਜ਼ Brainwave '' ਦਾ ਮਕਸਦ ਸਾਡੇ ਚੈਰਿਟੀ ਲਈ "+
"ਪੈਸਾ ਇਕੱਠਾ ਕਰਨ ਲਈ ਹੈ. ਸਾਨੂੰ ਇਸ ਨੂੰ ਤਿਆਰ ਕਰਨ "+
"ਲਈ, ਇਸ ਲਈ ਰਤਨ ਸਿਰਫ ਤੁਹਾਨੂੰ ਹੈ, ਜੋ ਕਿ ਕਿਸੇ ਵੀ "+
"ਵਿਸ਼ੇਸ਼ ਅਧਿਕਾਰ ਜ ਬਹੁਤ ਘੱਟ ਇਕਾਈ ਨੂੰ ਜ ਕੁਝ ਵੀ ਦੇਣ "+
"ਦੀ ਖੇਡ ਨੂੰ ਤੇਜ਼ ਕੀਤਾ ਜਾਵੇਗਾ, ਨਾ ਦੀ ਕੋਸ਼ਿਸ਼ ਕੀਤਾ ਹੈ, "+
"ਇਸ ਲਈ ਤੁਹਾਨੂੰ ਕੋਈ ਵੀ ਪੈਸਾ ਖਰਚ ਬਿਨਾ ਪੂਰੀ ਖੇਡ ਸਕਦਾ ਹੈ. "+
"ਪਰ ਜੇ ਤੁਹਾਨੂੰ ਚੈਰਿਟੀ ਨੂੰ ਦਾਨ ਵਰਗੇ ਮਹਿਸੂਸ ਕਰਦੇ ਹਨ, ਹੀਰੇ "+
"ਨੂੰ ਤੁਰੰਤ ਚੇਸਟ ਤੁਹਾਨੂੰ ਜਿੱਤ ਲਿਆ ਹੈ ਤਾਲਾ, ਜ ਹੇਠ ਸੋਨੇ "+
"ਸੁਪਰ-ਦੁਰਲੱਭ ਚੇਸਟ ਖਰੀਦਣ 'ਤੇ' ਤੇ ਖਰਚ ਕੀਤਾ ਜਾ ਸਕਦਾ ਹੈ "+
"(ਤੁਹਾਨੂੰ ਮੈਚ ਸਭ ਨੂੰ ਵੀ ਜਿੱਤ ਸਕਦੇ ਹੋ!)",

/********
** Russian **
********/

"Флаг войн цель состоит в том, чтобы собрать деньги для "+
"нашей благотворительной организации „Гениальная“ - это "+
"значит, мы продаем драгоценные камни в магазине. Мы попытались "+
"спроектировать так, драгоценные камни только ускорить игру, "+
"не дать вам какие-либо особые полномочия или редкие предметы "+
"или что-нибудь подобное, так что вы можете играть полностью, "+
"не тратя денег. Но если вы чувствуете, как пожертвования на "+
"благотворительные цели, драгоценные камни могут быть потрачены на "+
"мгновенно разблокировки сундуков вы выиграли, или на покупку золота "+
"или супер-редкие сундуки ниже (вы можете выиграть их все из спичек "+
"тоже!)",

/********
** Spanish **
********/

"Flag Wars' propósito es recaudar dinero para la caridad "+
"'ondas cerebrales' - lo que significa que vendemos joyas "+
"en la tienda. Hemos tratado de diseñar de modo que las "+
"gemas sólo acelerar el juego, no le dará ningún poder "+
"especial o artículos raros ni nada de eso, para que pueda "+
"jugar completamente sin gastar dinero. Pero si usted se "+
"siente como donar a la caridad, las gemas se pueden gastar "+
"en forma instantánea el desbloqueo de los pechos que has "+
"ganado, o en la compra de los cofres de oro o super-raras "+
"a continuación (se puede ganar a todos de partidos también!)",

/********
** Tamil **
********/

"நாம் கடையில் கற்கள் விற்கிறீர்கள் பொருள் - கொடி "+
"வார்ஸ் மின்னலை '' நோக்கம் எங்கள் தொண்டு பணம் "+
"திரட்ட வேண்டும் '. நாம் கற்கள் மட்டுமே, விளையாட்டு "+
"வேகமாக நீங்கள் எந்த சிறப்பு அதிகாரங்கள் அல்லது அரிதான "+
"பொருட்களை அல்லது அப்படி எதுவும் கொடுப்பார் என்று நான் "+
"இதனை வடிவமைப்பதற்காக முயற்சித்தோம், எனவே நீங்கள் "+
"எந்த பணம் செலவு செய்யாமல் முற்றிலும் விளையாட முடியும். "+
"ஆனால் நீங்கள் தொண்டு தானம் போல் என்றால், கற்கள் "+
"உடனடியாக நீங்கள் வெற்றி பெற்றுவிட்டீர்கள் மார்பில் "+
"திறக்கப்பட, அல்லது கீழே தங்கம் அல்லது சூப்பர் அரிய மார்பில் "+
"வாங்க செலவு செய்ய முடியும் (நீங்கள் கூட போட்டிகளில் "+
"இருந்து அவர்களை வெற்றி முடியாது!)",

/********
** Thai **
********/

"ธง Wars' วัตถุประสงค์เพื่อหาเงินบริจาคให้กับองค์กรการกุศล"+
"ของเรา 'สมอง' - ซึ่งหมายความว่าเราจะขายอัญมณีในการจัดเก็บ "+
"เราได้พยายามที่จะออกแบบมันจึงอัญมณีจะเพิ่มความเร็วในเกม"+
"ที่ไม่ให้อำนาจพิเศษหรือรายการที่หายากหรืออะไรอย่างนั้น"+
"เพื่อให้คุณสามารถเล่นได้อย่างสมบูรณ์โดยไม่ต้องจ่ายเงินใด ๆ "+
"แต่ถ้าคุณไม่รู้สึกเหมือนการบริจาคเพื่อการกุศล, อัญมณีสามารถใช้ใน"+
"การปลดล็อคทันทีทรวงอกที่คุณเคยได้รับรางวัลหรือในการซื้อทอง"+
"หรือซุปเปอร์หายากทรวงอกด้านล่าง (คุณสามารถชนะพวกเขาทั้งหมด"+
"จากการแข่งขันเกินไป!)",

/********
** Turkish **
********/

"biz mağaza taşlar satmak anlamına gelir - Bayrak Savaşları "+
"Beyin dalgası 'amacımız yardım için para toplamak etmektir'. "+
"Biz taşlar sadece size böyle özel güçleri veya nadir öğeleri "+
"veya bir şey vermek, oyun değil hızlandırır yüzden tasarlamaya "+
"çalıştık, bu yüzden herhangi bir para harcamadan tamamen "+
"oynayabilir. Eğer hayır kurumuna bağış gibi hissediyorum "+
"Ama eğer taşlar (Çok maçlardan hepsini kazanabilirsiniz!) "+
"anında kazandınız sandıkları kilidini veya aşağıdaki altın "+
"ya da süper nadir sandıklarını satın alma harcanabilir",

/********
** Urdu **
********/

"ہم دکان میں جواہرات کو فروخت کرتے جس کا مطلب ہے - پرچم وار "+
"Brainwave '' مقصد ہمارے صدقہ کے لئے رقم جمع کرنے کے لئے ہے. ہم "+
"اتنے جواہرات کو اپ کھیل، آپ اس طرح کسی بھی خصوصی اختیارات یا نادر "+
"اشیاء یا کسی بھی چیز دینے کے تیز کرے گا نہیں یہ ڈیزائن کرنے کی کوشش "+
"کی ہے، لہذا آپ کو کسی بھی پیسے خرچ کر کے بغیر مکمل طور پر ادا کر سکتے ہیں. "+
"لیکن تم نے صدقہ کرنے کے لئے عطیہ کی طرح محسوس کرتے ہیں تو، جواہرات کو "+
"فوری طور پر چیسٹ آپ جیت گئے غیر مقفل، یا نیچے سونے یا سپر نایاب چیسٹ کی"+
" خرید پر خرچ کیا جا سکتا ہے (تم بھی ان تمام میچوں سے جیت سکتے ہیں!)",

/********
** Vietnamese **
********/

"Cờ Wars' Mục đích là để quyên tiền cho tổ chức từ thiện "+
"của chúng tôi 'Brainwave' - có nghĩa là chúng tôi bán đá "+
"quý trong cửa hàng. Chúng tôi đã cố gắng để thiết kế nó "+
"để đá quý sẽ chỉ tăng tốc độ trò chơi, không cung cấp "+
"cho bạn bất kỳ quyền hạn đặc biệt hoặc vật phẩm quý hiếm "+
"hoặc bất cứ điều gì như thế, vì vậy bạn có thể chơi hoàn "+
"toàn mà không cần tốn tiền. Nhưng nếu bạn cảm thấy như "+
"quyên góp cho tổ chức từ thiện, đá quý có thể được chi ngay "+
"lập tức mở khóa rương bạn đã giành được, hoặc mua cái rương "+
"vàng hoặc siêu hiếm bên dưới (bạn có thể giành chiến thắng "+
"tất cả các trận đấu từ quá!)",


};
}
