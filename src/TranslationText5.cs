/*
 * Holds one public static table of localized help text for the screen where exp from chests is
 * spent on unit attributes. The text tells the player that the arrows raise or lower the exp
 * assigned to each attribute, that spending more on one attribute makes it cost more, and that exp
 * is pooled by unit type. The class declares no methods, so choosing an entry happens wherever the
 * array is read.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Deriving from MonoBehaviour lets the class sit on a GameObject, but the table is static, so it
/// is reached through the class name and needs no instance.
/// </summary>
public class TranslationText5 : MonoBehaviour
{
  /// <summary>
  /// The array has 26 entries, one per language: English at index 0 and Chinese at 1, then the rest
  /// from Arabic to Vietnamese in alphabetical order of their English names. An index outside 0 to
  /// 25 throws IndexOutOfRangeException. Each entry joins literals with +, so word breaks must come
  /// from spaces inside the literals: the Spanish entry's "aquí!" + " Pulse" becomes "aquí! Pulse".
  /// Only English puts "\r\n" twice between its paragraphs, and only English says exp can be
  /// reclaimed. English and German stop after the pooling sentence, while the other 24 entries add
  /// a warning that heavy spending on one swordsman leaves less for the others.
  /// </summary>
  public static string[] AttributeInformationTranslations = 
  {
    "Exp you win from chests is used here!" + "\r\n" + "\r\n" +
    "Tap on the arrows to increase or decrease the amount of exp you've assigned to each attribute - but watch out, the more spent on a single attribute the more it costs. You can always get your exp back by tapping the buttons on the left to reduce the ammount assigned to an attribute." + "\r\n" + "\r\n" +
    "Exp is shared between units of the same type - all the swordsmen use the swordsmen exp, all the archers use the archers exp, and so on.",

    "EXP你从箱子赢得可以在这里使用！"+
    "塔上的箭头，以增加或减少的EXP你分配给每个属性量 - 但要小心，更多的花费在单个属性越多它的成本。" +
    " exp为同一类型的单位之间共享 - 所有剑士使用剑士EXP，所有的弓箭手用弓箭手EXP，等等，所以如果你花了很多EXP对一个剑客，多留给你的不会有另一个剑客使用！",

    "إكسب تكسب من صدورهم يمكن استخدامها هنا!" +
    " اضغط على الأسهم لزيادة أو تقليل كمية إكسب كنت المخصصة لكل سمة - ولكن احترس، وأكثر تنفق على سمة واحدة من أكثر يكلف." +
    " ويشارك إكسب بين وحدات من نفس النوع - جميع بالسيوف استخدام إكسب بالسيوف، جميع الرماة استخدام الرماة إكسب، وهلم جرا، حتى إذا كنت تنفق الكثير من إكسب على المبارز احد، وسوف لا يكون لديك الكثير من اليسار لل المبارز آخر للاستخدام!",

    "Exp burada istifadə edə bilərsiniz ürəklərdə qazanmaq!" + 
    " artırmaq və ya hər bir atributu təyin etdik exp məbləği azaltmaq üçün okları dokunun - lakin dikkat, daha xərcləri daha bir atributu sərf." +
    " Exp eyni tipli vahidləri arasında paylaşılan - bütün swordsmen swordsmen exp istifadə bütün archers belə archers exp, və istifadə, belə ki, bir qılıncoynadan haqqında exp bir çox sərf əgər, siz çox üçün sol olmayacaq başqa qılıncoynadan istifadə etmək!", 

    "মেপুঃ আপনি এখানে ব্যবহার করতে পারেন চেস্ট থেকে জিতে নিন!" +
    " তীর ট্যাপ বৃদ্ধি অথবা মেপুঃ আপনি প্রতিটি অ্যাট্রিবিউট নির্ধারিত করেছি পরিমাণ হ্রাস - কিন্তু সতর্ক, আরো একটি একক বৈশিষ্ট্য আরো খরচ অতিবাহিত।" +
    " মেপুঃ একই ধরণের ইউনিট মধ্যে ভাগ করা আছে - সব swordsmen swordsmen মেপুঃ ব্যবহার করেন, সব তীরন্দাজ তীরন্দাজ মেপুঃ, ইত্যাদি ব্যবহার করেন, তাই যদি আপনি এক খড়্গী উপর মেপুঃ অনেক ব্যয়, আপনার জন্য অনেক বাম থাকবে না অন্য খড়্গী ব্যবহার করুন!",

    "Exp panalo ka mula sa chests ay maaaring ginamit dito!" +
    " Tapikin ang mga arrow upang taasan o babaan ang dami ng exp na iyong itinalaga sa bawat katangian - ngunit panoorin out, ang mas na ginugol sa isang solong katangian ang mas ito gastos." +
    " Exp ay nakabahagi sa pagitan ng mga yunit ng parehong uri - ang lahat ng mga swordsmen gamitin ang swordsmen exp, ang lahat ng mga mamamana gamitin ang archers exp, at iba pa, kaya kung gumastos ka ng isang pulutong ng exp sa isang eskrimador, hindi ka magkakaroon ng magkano ang natitira para sa isa pang swordsman gamitin!", 

    "L’exp que vous gagnez des coffres peut être utilisé ici!" +
    " Appuyez sur les flèches pour augmenter ou diminuer la quantité d'exp que vous avez donné à chaque attribut - mais faites attention, le plus que vous avez déjà dépensé sur un attribut le plus qu’il vous coûtera de l’augmenter." +
    " L’exp est partagé entre les unités du même type - tous les sabreurs utilisent l'exp sabreurs, tous les archers utiliser les archers exp, et ainsi de suite, donc si vous donnez beaucoup d’exp à un épéiste, il vous restera pas grand chose à partager parmi vos autres épéistes!", 

    "Erfahrung aus Truhen kann hier verwendet werden!" +
    " Tippen Sie auf die Pfeile um die Menge der Erfahrung für Attribute zu erhöhen oder zu reduzieren, aber Vorsicht, umso mehr für ein Attribut ausgegeben wird, desto mehr kostet es!" +
    " Erfahrung wird zwischen Einheiten gleicher Klassen geteilt, das heißt, dass alle Schwertkämpfer die ‘Schwertkämpfer-EP’ nutzen, alle Bogenschützen ihre eigene und so weiter.", 

    "ऍक्स्प आप यहां इस्तेमाल किया जा सकता है चेस्ट से जीत!" + 
    " तीरों पर टैप करें को बढ़ाने या exp आप प्रत्येक विशेषता को निर्दिष्ट किए गए की मात्रा में कमी करने के लिए - लेकिन देखना है, और अधिक एक भी गुण अधिक यह लागत पर खर्च।" +
    " ऍक्स्प एक ही प्रकार के इकाइयों के बीच साझा किया जाता है - सभी swordsmen swordsmen exp उपयोग करते हैं, सभी तीरंदाजों तीरंदाजों exp, और इतने पर उपयोग करते हैं, इसलिए यदि आप एक तलवारबाज पर exp का एक बहुत खर्च करते हैं, आप के लिए बहुत छोड़ दिया है नहीं होगा एक और तलवारबाज उपयोग करने के लिए!", 

    "Exp Anda menang dari dada dapat digunakan di sini!" +
    " Tekan pada panah untuk menambah atau mengurangi jumlah exp yang telah ditugaskan untuk setiap atribut - tapi hati-hati, lebih dihabiskan untuk atribut tunggal semakin banyak biaya." +
    " Exp dibagi antara unit dari jenis yang sama - semua pedang menggunakan exp pedang, semua pemanah menggunakan pemanah exp, dan sebagainya, jadi jika Anda menghabiskan banyak exp pada satu pendekar, Anda tidak akan memiliki banyak tersisa untuk pendekar lain untuk menggunakan!", 

    "Exp si vince da forzieri può usato qui! "+
    "Toccare sulle frecce per aumentare o diminuire la quantità di exp che hai assegnato a ogni attributo - ma attenzione, tanto più speso per un singolo attributo più costa. "+
    "Exp è condivisa tra unità dello stesso tipo - tutti gli spadaccini utilizzare l'exp spadaccini, tutti gli arcieri utilizzare gli arcieri exp, e così via, quindi se si spende un sacco di exp su uno spadaccino, non avranno molto a sinistra per un altro spadaccino da usare!", 

    "経験あなたはここで使用することができます胸から勝ちます！" + 
    "増加またはあなたが各属性に割り当てたEXPの量を減少させるために矢印をタップする - しかし、気をつけて、より多くのITコストをより多くの単一の属性に費やしました。" + 
    "経験は、同じタイプのユニット間で共有されている - すべての剣士は剣士のEXPを使用し、すべての射手は、射手のexpを使用し、というように、あなたは1人の剣士にEXPの多くを費やすならば、あなたはのために左の多くを持っていません。使用する別の剣士！", 

    "특급 당신은 여기에 사용 할 수 있습니다 가슴에서 승리!" + 
    " 증가 또는 각 특성에 할당 한 경험치의 양을 감소 화살표를 눌러 -하지만 조심, 더 많은 IT 비용을 더 하나의 속성에 보냈다." + 
    " 특급은 동일한 유형의 단위간에 공유 - 모든 징은 징 특급을 사용하는 모든 궁수는 두 궁수 특급 등을 사용하므로 하나 검객에 특급 많이 지출하는 경우, 당신은 많은 떠났다가 없습니다 또 다른 검객 사용하기!", 

    "Exp hûn ji singên win dikarin li vir bi kar!" + 
    " Tap li ser Tîrên ji bo zêdekirina an kêm, çendeya exp hûn ji hev re taybetiyê rêdan kiriye - lê watch derve, bêtir li ser taybetmendiyê de yek bêtir mesrefa wê diçe." + 
    " Exp di navbera yekîneyên ji eynî cureyê parvekirin - hemû swordsmen bi kar exp swordsmen de, hemû bestîn bi kar bestîn exp, û bi vî awayî li ser, da ku eger hûn derbas gelek ji exp li ser yek swordsman, hûn ne ji wê pir hişt ji bo swordsman din bi kar bînin!", 

    "ملاحظات له سینو تاسو د ګټلو کولای شي دلته کارول!" +
    " په غشي tap د ډیریدو یا د ملاحظات تاسو ته د هر خاصه دنده مو په اندازه کم کړي - خو د لیدلو څخه، د زیات په یوه واحد د خاصه د نور دا لګښتونه لګولي دي." +
    " ملاحظات ده د همدې ډول واحدونو تر منځ د شریک - د ټولو swordsmen د swordsmen ملاحظات وکاروي، ټول ليندو د ليندو ملاحظات، او داسې نور کاروي، نو که تاسو په يوه swordsman د ملاحظات ډېر لګوي، تاسو به نه د څومره پاتې دي بل swordsman د کارولو!", 

    "درصد این سطح شما را از سینه برنده می توانید در اینجا استفاده می شود!" + 
    " شیر بر روی فلش به افزایش یا کاهش مقدار درصد این سطح شما را به هر یک از ویژگی اختصاص داده ایم - اما مراقب، بیشتر در یک ویژگی واحد بیشتر از آن هزینه های سر برد." +
    " بزرگراه بین واحد از همان نوع به اشتراک گذاشته - همه شمشیرزن استفاده بزرگراه شمشیرزن، تمام کمانداران کمانداران استفاده از درصد این سطح، و به همین ترتیب، بنابراین اگر شما صرف مقدار زیادی از درصد این سطح در یک شمشیر زن، شما نمی خواهد که در سمت چپ برای شمشیر زن دیگری برای استفاده از!", 

    "Doświadczenie które wygrasz ze skrzyń można stosować tutaj!" +
    " Dotknij strzałki, aby zwiększyć lub zmniejszyć ilość doświadczenia przypisanego do każdego atrybutu - ale uważaj, więcej doświadczenia poświęconego na jednym atrybucie kosztuje więcej." +
    " Doświadczenie jest dzielone pomiędzy jednostkami tego samego typu - wszyscy szermierze używają doświadczenia szermierzy, wszyscy łucznicy doświadczenia łuczników, i tak dalej, więc jeśli poświęcisz dużo doświadczenia na jednego szermierza, nie będzie mieć wiele dla innych szermierzy w użyciu!", 

    "Exp você ganha a partir de caixas pode ser usado aqui!" +
    " Toque nas setas para aumentar ou diminuir a quantidade de exp que atribuiu a cada atributo - mas cuidado, mais gastos em um único atributo mais custa." +
    " Exp é compartilhada entre as unidades do mesmo tipo - todos os espadachins usar o exp espadachins, todos os arqueiros usar os arqueiros exp, e assim por diante, por isso, se você gastar um monte de exp em um espadachim, você não terá muito partiu para outro espadachim de usar!", 

    "Exp ਤੁਹਾਨੂੰ ਇੱਥੇ ਵਰਤਿਆ ਜਾ ਸਕਦਾ ਚੇਸਟ ਤੱਕ ਜਿੱਤ!" +
    " ਤੀਰ 'ਤੇ ਟੈਪ ਵਧਾਉਣ ਜ ਈਐਕਸਪੀ ਤੁਹਾਨੂੰ ਹਰ ਗੁਣ ਨੂੰ ਦਿੱਤਾ ਕੀਤਾ ਹੈ ਦੀ ਮਾਤਰਾ ਨੂੰ ਘਟਾਉਣ ਲਈ - ਪਰ ਬਾਹਰ ਦੇਖਦੇ, ਹੋਰ ਇੱਕ ਸਿੰਗਲ ਗੁਣ ਨੂੰ ਹੋਰ ਇਸ ਨੂੰ ਖ਼ਰਚ' ਤੇ ਖਰਚ."+
    " Exp ਇੱਕੋ ਕਿਸਮ ਦੇ ਯੂਨਿਟ ਦੇ ਵਿਚਕਾਰ ਸ਼ੇਅਰ ਹੈ - ਸਾਰੇ Swordsmen Swordsmen ਈਐਕਸਪੀ ਨੂੰ ਵਰਤਣ, ਸਭ ਤੀਰਅੰਦਾਜ਼ ਤੀਰਅੰਦਾਜ਼ ਈਐਕਸਪੀ, ਅਤੇ ਇਸ 'ਤੇ ਵਰਤਣ ਦੀ ਹੈ, ਇਸ ਲਈ ਜੇਕਰ ਤੁਹਾਨੂੰ ਇੱਕ swordsman ਤੇ ਈਐਕਸਪੀ ਦਾ ਇੱਕ ਬਹੁਤ ਸਾਰਾ ਖਰਚ, ਤੁਹਾਡੇ ਲਈ ਬਹੁਤ ਕੁਝ ਛੱਡ ਦਿੱਤਾ ਹੈ, ਨਾ ਹੋਵੇਗਾ ਇਕ ਹੋਰ swordsman ਵਰਤਣ ਲਈ!", 

    "Exp вы выиграете от груди может использоваться здесь!" +
    " Нажмите на стрелки, чтобы увеличить или уменьшить количество Exp вы присвоили каждому атрибуту - но следить, тем больше тратится на одного атрибута тем больше она стоит." +
    " Опыт распределяется между единицами одного и того же типа - все фехтовальщики использовать фехтовальщиков ехр, все лучники использовать лучников опыта, и так далее, так что если вы проводите много ехр на одном фехтовальщика, у вас не будет много осталось другой фехтовальщик использовать!", 

    "Exp se gana en los cofres se utiliza aquí!" +
    " Pulse sobre las flechas para aumentar o disminuir la cantidad de exp que ha asignado a cada atributo - pero ten cuidado, más dedicado a un único atributo más cuesta." +
    " Exp es compartida entre las unidades del mismo tipo - todos los espadachines utilizan el exp espadachines, todos los arqueros utilizar los arqueros exp, y así sucesivamente, por lo que si pasa mucho exp en un espadachín, que no van a tener mucho izquierda para otro espadachín de usar!", 

    "காலாவதி நீங்கள் மார்பில் இருந்து வெற்றி இங்கே பயன்படுத்த முடியும்!" +
    " அதிகரிக்க அல்லது நீங்கள் தனியியல்பின் ஒதுக்கப்படும் விட்டேன் எக்ஸ்ப் அளவு குறைக்க அம்புகள் தட்டவும் - ஆனால் வெளியே பார்க்க, மேலும் ஒரு ஒற்றை பண்பு அது செலவாகிறது மேலும் செலவிட்டார்." +
    " காலாவதி அதே வகை அலகுகள் இடையே பகிரப்படும் - அனைத்து பட்டயம் பட்டயம் எக்ஸ்ப் பயன்படுத்த, அனைத்து வில்லாளர்கள் வில்லாளர்கள் எக்ஸ்ப், மற்றும் பல பயன்படுத்த, இதனால் ஒரு வாள்வீச்சு மீது எக்ஸ்ப் நிறைய செலவிட என்றால், நீங்கள் மிகவும் விட்டு இல்லை மற்றொரு வாள்வீச்சு பயன்படுத்த!",  

    "ประสบการณ์ที่คุณชนะจากทรวงอกสามารถใช้ที่นี่!" +
    " แตะที่ลูกศรเพื่อเพิ่มหรือลดปริมาณของประสบการณ์ที่คุณได้รับมอบหมายให้แต่ละแอตทริบิวต์ - แต่ระวังการใช้จ่ายมากขึ้นในแอตทริบิวต์เดียวมากขึ้นก็มีค่าใช้จ่าย" +
    " ประสบการณ์ร่วมกันระหว่างหน่วยงานของประเภทเดียวกัน - ดาบทั้งหมดที่ใช้ประสบการณ์ดาบที่ยิงธนูทั้งหมดที่ใช้ยิงธนู EXP, และอื่น ๆ ดังนั้นหากคุณใช้จ่ายมากประสบการณ์ในหนึ่งดาบคุณจะไม่ได้มีมากเหลือสำหรับ ดาบอีกครั้งเพื่อให้การใช้งาน!", 

    "Exp Burada kullanılan olabilir sandıklarda kazanın!" +
    " artırmak veya Her bir özellik atadığınız exp miktarını azaltmak için oklara dokunun - ama dikkat daha maliyeti daha tek bir öznitelik üzerine geçirdi." +
    " Exp aynı tipte birimleri arasında paylaşılır - tüm silahşör kılıç ustaları exp kullanmak, tüm okçular vb okçuları exp ve kullanmak, böylece bir kılıç ustası üzerinde exp harcamak durumunda, fazla bırakılır olmaz başka kılıç kullanmak!",  

    "Exp اور آپ چیسٹ سے جیت یہاں استعمال کیا جا سکتا ہے!" +
    " اضافہ یا آپ ہر وصف کو تفویض کیا ہے EXP کی رقم کو کم کرنے کے لئے تیر پر ٹیپ - لیکن باہر دیکھتے ہیں، مزید ایک واحد وصف زیادہ اس کی قیمت پر خرچ."+
    " Exp اور اسی قسم کی اکائیوں کے درمیان اشتراک کیا جاتا ہے - تمام شمشیر شمشیر EXP کا استعمال، تمام تیراندازوں اسی تیراندازوں EXP، اور استعمال کرتے ہیں، لہذا آپ کو ایک تلوارباج پر EXP کی ایک بہت خرچ کرتے ہیں تو، آپ کو زیادہ سے زیادہ کے لئے چھوڑ دیا نہیں پڑے گا استعمال کرنے کے لئے ایک اور تلوارباج!",  

    "Exp bạn giành chiến thắng từ ngực có thể sử dụng ở đây!" +
    " Chạm vào mũi tên để tăng hoặc giảm số lượng exp bạn đã gán cho mỗi thuộc tính - nhưng xem ra, càng có nhiều chi cho một thuộc tính đơn càng chi phí." +
    " Exp được chia sẻ giữa các đơn vị cùng loại - tất cả các kiếm sĩ sử dụng exp kiếm sĩ, tất cả các cung thủ sử dụng các cung thủ exp, và như vậy, vì vậy nếu bạn dành nhiều exp trên một kiếm sĩ, bạn sẽ không có nhiều để lại cho kiếm sĩ khác để sử dụng!", 
  };
}
