/*
 * Holds static text data only. Nothing here reads or changes it; other scripts index
 * LoadingMessageTranslations first by language and then by message.
 */
using UnityEngine;

/// <summary>
/// The loading screen's tips. The outer array holds one array of messages per language, 26 in all,
/// in the language order that TranslationText0 documents (English, Chinese, Arabic, Azerbaijani,
/// Bengali, Filipino, French, German, Hindi, Indonesian, Italian, Japanese, Korean, Kurdish, Pashto,
/// Persian, Polish, Portuguese, Punjabi, Russian, Spanish, Tamil, Thai, Turkish, Urdu, Vietnamese).
/// FadeInSceneController shows one message picked at random from the selected language's array, so
/// the inner arrays may differ in length but none may be empty.
/// </summary>
public class TranslationText2 : MonoBehaviour
{

	/// <summary>
	/// The position of each inner array is its language index, so a new language must be inserted
	/// at the same place it holds in TranslationText0's order, or every later language shifts by
	/// one. As a worked example, index 6 is French, and LoadingMessageTranslations[6][2] is "Un
	/// seul coffre se déverrouille à la fois." Each block here has four messages in the same order,
	/// so the same message index gives the same tip in every language. The field is public, static
	/// and not readonly, so any script can replace an inner array at run time.
	/// </summary>
	public static string[][] LoadingMessageTranslations = new string[][] {

		new string [] //English
		{
			"Carry the enemy flag into your base to win at once!",
			"Cavalry riding straight charge for extra damage.",
			"Only one chest unlocks at a time.",
			"A unit carrying a flag moves more slowly."
		},

		new string [] //中文 - Chinese
		{
			"把敌人的旗帜带回你的基地即可立即获胜！",
			"直线奔驰的骑兵会冲锋，造成额外伤害。",
			"一次只能解锁一个宝箱。",
			"扛着旗帜的部队移动得更慢。"
		},

		new string [] //Arabic
		{
			"احمل راية العدو إلى قاعدتك لتفوز فورًا!",
			"الفرسان الذين يعدون في خط مستقيم يشنّون هجمة بضرر إضافي.",
			"يُفتح صندوق واحد فقط في كل مرة.",
			"الوحدة التي تحمل الراية تتحرك أبطأ."
		},

		new string [] //Azerbaijani
		{
			"Dərhal qalib gəlmək üçün düşmən bayrağını bazana gətir!",
			"Düz çapan süvarilər hücuma keçib əlavə zərər vurur.",
			"Eyni anda yalnız bir sandığın kilidi açılır.",
			"Bayraq daşıyan döyüşçü daha yavaş hərəkət edir."
		},

		new string [] //Bengali
		{
			"শত্রুর পতাকা নিজের ঘাঁটিতে আনুন, সঙ্গে সঙ্গে জিতে যান!",
			"সোজা ছুটে চলা অশ্বারোহী আক্রমণে বাড়তি ক্ষতি করে।",
			"একবারে শুধু একটি সিন্দুকের তালা খোলে।",
			"পতাকা বহনকারী ইউনিট ধীরে চলে।"
		},

		new string [] //Filipino
		{
			"Dalhin ang bandila ng kaaway sa iyong base para manalo agad!",
			"Ang kabalyeryang tuloy-tuloy ang takbo ay sumusugod nang may dagdag na pinsala.",
			"Isang baul lang ang nag-a-unlock sa isang pagkakataon.",
			"Mas mabagal kumilos ang yunit na may dalang bandila."
		},

		new string [] //French
		{
			"Rapportez le drapeau ennemi dans votre base pour gagner aussitôt !",
			"La cavalerie qui galope en ligne droite charge et frappe plus fort.",
			"Un seul coffre se déverrouille à la fois.",
			"Une unité qui porte un drapeau avance plus lentement."
		},

		new string [] //German
		{
			"Trag die feindliche Flagge in deine Basis, um sofort zu gewinnen!",
			"Kavallerie, die geradeaus reitet, stürmt an und trifft härter.",
			"Es wird immer nur eine Truhe aufgeschlossen.",
			"Eine Einheit mit Flagge bewegt sich langsamer."
		},

		new string [] //Hindi
		{
			"तुरंत जीतने के लिए दुश्मन का झंडा अपने बेस में ले आएँ!",
			"सीधी दौड़ती घुड़सवार सेना धावा बोलकर ज़्यादा क्षति करती है।",
			"एक समय में एक ही संदूक का ताला खुलता है।",
			"झंडा उठाए यूनिट धीरे चलती है।"
		},

		new string [] //Indonesian
		{
			"Bawa bendera musuh ke markasmu untuk langsung menang!",
			"Kavaleri yang berlari lurus akan menyerbu dengan kerusakan ekstra.",
			"Hanya satu peti yang bisa dibuka dalam satu waktu.",
			"Unit yang membawa bendera bergerak lebih lambat."
		},

		new string [] //Italian
		{
			"Porta la bandiera nemica nella tua base per vincere subito!",
			"La cavalleria che galoppa dritta carica e colpisce più forte.",
			"Si sblocca un solo forziere alla volta.",
			"Un'unità che porta una bandiera si muove più lentamente."
		},

		new string [] //Japanese
		{
			"敵の旗を自分の基地に運べば即勝利！",
			"まっすぐ走る騎兵は突撃して追加ダメージを与えます。",
			"一度に解錠できる宝箱は1つだけです。",
			"旗を運んでいるユニットは動きが遅くなります。"
		},

		new string [] //Korean
		{
			"적의 깃발을 내 기지로 가져오면 즉시 승리합니다!",
			"직진하는 기병은 돌격하여 추가 피해를 줍니다.",
			"상자는 한 번에 하나만 잠금 해제됩니다.",
			"깃발을 든 유닛은 더 느리게 움직입니다."
		},

		new string [] //Kurdish
		{
			"Ala dijmin bibe baregeha xwe û yekser bi ser bikeve!",
			"Siwarên ku rast diajon êrîş dikin û zirara zêde didin.",
			"Her carê tenê sindoqek vedibe.",
			"Yekîneya ku alê hildigire hêdîtir dimeşe."
		},

		new string [] //Pashto
		{
			"د دښمن بیرغ خپل مرکز ته راوړه او سمدستي وګټه!",
			"هغه سپاره چې نېغ ځغلي حمله کوي او ډېر زیان اړوي.",
			"په یو وخت کې یوازې یو صندوق خلاصیږي.",
			"هغه واحد چې بیرغ وړي ورو حرکت کوي."
		},

		new string [] //Persian
		{
			"پرچم دشمن را به پایگاهت ببر تا فوراً پیروز شوی!",
			"سواره‌نظامی که مستقیم بتازد یورش می‌برد و آسیب بیشتری می‌زند.",
			"هر بار فقط قفل یک صندوق باز می‌شود.",
			"واحدی که پرچم حمل می‌کند کندتر حرکت می‌کند."
		},

		new string [] //Polish
		{
			"Zanieś wrogą flagę do swojej bazy, aby od razu wygrać!",
			"Kawaleria jadąca prosto szarżuje i zadaje więcej obrażeń.",
			"Naraz otwiera się tylko jedna skrzynia.",
			"Jednostka niosąca flagę porusza się wolniej."
		},

		new string [] //Portuguese
		{
			"Leve a bandeira inimiga até a sua base para vencer na hora!",
			"A cavalaria que corre em linha reta faz uma investida com dano extra.",
			"Só um baú destranca por vez.",
			"Uma unidade carregando a bandeira se move mais devagar."
		},

		new string [] //Punjabi
		{
			"ਤੁਰੰਤ ਜਿੱਤਣ ਲਈ ਦੁਸ਼ਮਣ ਦਾ ਝੰਡਾ ਆਪਣੇ ਅੱਡੇ ਵਿੱਚ ਲਿਆਓ!",
			"ਸਿੱਧੇ ਦੌੜਦੇ ਘੋੜਸਵਾਰ ਧਾਵਾ ਬੋਲ ਕੇ ਵੱਧ ਨੁਕਸਾਨ ਕਰਦੇ ਹਨ।",
			"ਇੱਕ ਵਾਰ ਵਿੱਚ ਇੱਕੋ ਸੰਦੂਕ ਦਾ ਤਾਲਾ ਖੁੱਲ੍ਹਦਾ ਹੈ।",
			"ਝੰਡਾ ਚੁੱਕੀ ਯੂਨਿਟ ਹੌਲੀ ਚੱਲਦੀ ਹੈ।"
		},

		new string [] //Russian
		{
			"Принесите вражеский флаг на свою базу, чтобы сразу победить!",
			"Кавалерия, скачущая по прямой, идёт в атаку с бонусом к урону.",
			"Отпирается только один сундук за раз.",
			"Отряд с флагом движется медленнее."
		},

		new string [] //Spanish
		{
			"¡Lleva la bandera enemiga a tu base para ganar al instante!",
			"La caballería que galopa en línea recta carga con daño extra.",
			"Solo se desbloquea un cofre a la vez.",
			"Una unidad que lleva la bandera se mueve más despacio."
		},

		new string [] //Tamil
		{
			"உடனே வெல்ல எதிரியின் கொடியை உங்கள் தளத்துக்குக் கொண்டு வாருங்கள்!",
			"நேராக ஓடும் குதிரைப்படை பாய்ந்து தாக்கி கூடுதல் சேதம் செய்யும்.",
			"ஒரே நேரத்தில் ஒரு பெட்டியின் பூட்டு மட்டுமே திறக்கும்.",
			"கொடியைச் சுமக்கும் படைப்பிரிவு மெதுவாக நகரும்."
		},

		new string [] //Thai
		{
			"นำธงของศัตรูกลับเข้าฐานของคุณเพื่อชนะทันที!",
			"ทหารม้าที่วิ่งตรงจะพุ่งชาร์จและทำความเสียหายเพิ่ม",
			"ปลดล็อกหีบได้ทีละใบเท่านั้น",
			"ยูนิตที่ถือธงจะเคลื่อนที่ช้าลง"
		},

		new string [] //Turkish
		{
			"Hemen kazanmak için düşman bayrağını kendi üssüne taşı!",
			"Düz giden süvari hücuma kalkar ve ek hasar verir.",
			"Aynı anda yalnızca bir sandığın kilidi açılır.",
			"Bayrak taşıyan birlik daha yavaş hareket eder."
		},

		new string [] //Urdu
		{
			"فوراً جیتنے کے لیے دشمن کا جھنڈا اپنے اڈے تک لے آئیں!",
			"سیدھے دوڑتے گھڑسوار دھاوا بول کر زیادہ نقصان کرتے ہیں۔",
			"ایک وقت میں صرف ایک صندوق کا تالا کھلتا ہے۔",
			"جھنڈا اٹھائے یونٹ آہستہ چلتا ہے۔"
		},

		new string [] //Vietnamese
		{
			"Mang cờ của địch về căn cứ của bạn để thắng ngay!",
			"Kỵ binh phi thẳng sẽ xung phong và gây thêm sát thương.",
			"Mỗi lần chỉ mở khóa được một rương.",
			"Đơn vị mang cờ sẽ di chuyển chậm hơn."
		}
	};
}
