/*
 * Replaces the text of a Unity UI Text component with a translation chosen by the shared
 * GlobalVars.language setting and this component's text_id key. When the component starts,
 * SetStrings asks GetLanguage for the string table of the current language. Each table is a flat
 * array in which an English key at an even index is followed by its translation at the next odd
 * index. SetStrings walks the pairs, takes the first whose key equals text_id, and writes that
 * translation in upper case to the Text component on the same GameObject. If the language has no
 * table or the key has no match, the Text is left untouched, so the text set in the editor stays
 * visible.
 */
using UnityEngine;

/// <summary>
/// One instance goes on each GameObject whose label should be localized. That GameObject needs a UI
/// Text component: when a key matches, SetStrings looks it up with GetComponent and sets its text,
/// and without one GetComponent returns null and the assignment throws a NullReferenceException.
/// </summary>
public class MyLocale : MonoBehaviour
{
	/// <summary>
	/// Key looked up in the even slots of the table with ==, so it must match exactly, including
	/// case and spaces: "play" matches, but "Play" and "play " do not. The keys are the English
	/// phrases themselves, such as "tap to start" or "CAR SNAKE". If it is null, no key equals it
	/// and the label keeps its authored text.
	/// </summary>
	public string text_id;
	
	// Use this for initialization
	void Start () 
	{
		// Localization happens only here, because nothing else in this class calls SetStrings. The
		// label therefore shows the language that GlobalVars.language held when Start ran, and a
		// later change of that setting is not picked up by this component.
		SetStrings();
	}
	
	/// <summary>
	/// Picks a table by comparing GlobalVars.language against fixed names, building a new array on
	/// every call and returning it. Each table lists the same English keys in the same order, 53
	/// pairs or 106 elements, and the trailing // numbers give the pair index. Any language not
	/// handled by one of the nine branches, English included, falls through to the null return at
	/// the end.
	/// </summary>
	private string [] GetLanguage()
	{
	// This comparison is exact and case-sensitive, so "polish" would not select this table. If
	// GlobalVars.language is null, each == test is false and evaluation reaches the Contains call
	// in the Chinese branch, which throws a NullReferenceException on null.
	if (GlobalVars.language == "Polish")
	{
	// Pair n sits at indices 2n and 2n+1: the title pair is at 0 and 1, and "play" is at 8 and 9.
	// The key "exit" appears twice, as pairs 22 and 25, with the same translation. The search in
	// SetStrings stops at the first of them.
	string [] data=new string [] {
	"CAR SNAKE",
	"CAR SNAKE",  // 0
	"live commentary",
	"komentarz na żywo", // 1
	"music and sound",
	"muzyka / dzwięk", // 2
	"free money here",
	"pieniądze za darmo", // 3
	"play",
	"graj", // 4
	"language",
	"język", // 5
	"best score",
	"najlepszy wynik", // 6
	"play again",
	"jeszcze raz", // 7
	"watch replay",
	"zobacz video", // 8
	"share replay",
	"udostępnij video", // 9
	"tap to start",
	"dotknij aby zagrać", // 10
	"collect as many cars as you can!",
	"zbierz jak najwięcej samochodów!", // 11
	"turn left",
	"w lewo", // 12
	"turn right",
	"w prawo", // 13
	"get some free money",
	"zdobądź darmowe pieniądze", // 14
	"rate the game",
	"oceń grę", // 15
	"like on facebook",
	"polub na facebooku", // 16
	"tell friends about the game",
	"powiedz znajomym o grze",// 17
	"back",
	"powrót",// 18
	"paused",
	"pauza",// 19
	"continue",
	"kontynuuj",// 20
	"main menu",
	"menu główne",// 21
	"exit",
	"wyjście",// 22
	"do you want to leave?",
	"czy chcesz wyjść z gry?",// 23
	"back to game",
	"z powrotem",// 24
	"exit",
	"wyjście",// 25
	"free money awarded!",
	"masz darmowe pieniądze!",// 26
	"ok",
	"ok",// 27
	"please rate this game",
	"proszę oceń tę grę",// 28
	"Your opinion is important to me.",
	"Twoja opinia jest dla mnie ważna. Pomaga mi udoskonalać tę i inne gry.",// 29
	"Would you give this game a rating?",
	"Czy ocenisz tę grę?",// 30
	"yes",
	"tak",// 31
	"no",
	"nie",// 32
	"invite your friends",
	"zaproś znajomych",// 33
	"share your screenshot",
	"wyślij screenshot",// 34
	"to go",
	"jeszcze:",// 35
	"free gift",
	"prezent",// 36
	"free gift in",
	"prezent za",// 37
	"get new car",
	"nowe auto",// 38
	"get free gift",
	"weź swój prezent",// 39
	"show the car to your friends",
	"pokaż auto znajomym",// 40
	"post to facebook",
	"wyślij na facebook",// 41
	"tap send",
	"naciśnij 'wyślij' aby wysłać ten obraz na swój timeline",// 42
	"send",
	"wyślij",// 43
	"couldnt connect",
	"Nie można się połączyć z facebookiem. Czy masz włączony internet?",// 44
	"explain general",
	"Aby publikować na Facebooku musisz się teraz zalogować. Ta gra nie opublikuje niczego bez twojej wiedzy i zgody.",// 45
	"explain publish",
	"Aby publikować na Facebooku musisz udzielić zgody 'publish_actions'. Ta gra nie opublikuje niczego bez twojej wiedzy i zgody.",// 46
	"win new car",
	"wylosuj nowe auto",// 47
	"log in",
	"zaloguj",// 48
	"log out",
	"wyloguj",// 49
	"restore purchases",
	"odtwórz zakupy",// 50
	"loading video",
	"ładuję video",// 51
	"connection error",
	"błąd połączenia"// 52
	};
	// Each branch returns its table directly, so the else-if chain ends at the first name that
	// matches. Later tests, including the Contains test, are not evaluated for such a language.
	return data;
	}
	else if (GlobalVars.language == "German")
	{
	// Same key order as the Polish table; only the odd slots differ. That shared layout is what
	// lets SetStrings use a single loop for every language.
	string [] data=new string [] {
	"CAR SNAKE",
	"AUTOSCHLANGE",  // 0
	"live commentary",
	"Live-Kommentar", // 1
	"music and sound",
	"Musik und Ton", // 2
	"free money here",
	"Kostenloses Geld hier", // 3
	"play",
	"Spielen", // 4
	"language",
	"Sprache", // 5
	"best score",
	"Bestes Spielergebnis", // 6
	"play again",
	"Nochmal spielen", // 7
	"watch replay",
	"Wiederholung ansehen", // 8
	"share replay",
	"Wiederholung teilen", // 9
	"tap to start",
	"Tippe, um zu beginnen", // 10
	"collect as many cars as you can!",
	"Sammle so viele Autos wie möglich!", // 11
	"turn left",
	"Nach links drehen", // 12
	"turn right",
	"Nach rechts drehen", // 13
	"get some free money",
	"Kostenloses Geld erhalten", // 14
	"rate the game",
	"Das Spiel bewerten", // 15
	"like on facebook",
	"Like auf Facebook", // 16
	"tell friends about the game",
	"Freunden von diesem Spiel erzählen",// 17
	"back",
	"Zurück",// 18
	"paused",
	"Pausiert",// 19
	"continue",
	"Weiter",// 20
	"main menu",
	"Hauptmenü",// 21
	"exit",
	"Verlassen",// 22
	"do you want to leave?",
	"Möchtest du das Spiel verlassen?",// 23
	"back to game",
	"Zurück zum Spiel",// 24
	"exit",
	"Verlassen",// 25
	"free money awarded!",
	"Du erhältst kostenloses Geld!",// 26
	"ok",
	"Ok",// 27
	"please rate this game",
	"Bitte bewerte dieses Spiel",// 28
	"Your opinion is important to me.",
	"Deine Meinung ist mir wichtig. Sie hilft mir, dieses Spiel und andere, die ich für dich entwickle, zu verbessern.",// 29
	"Would you give this game a rating?",
	"Würdest du dieses Spiel bewerten?",// 30
	"yes",
	"Ja",// 31
	"no",
	"Nein",// 32
	"invite your friends",
	"lade deine Freunde ein",// 33
	"share your screenshot",
	"Teile deinen Screenshot",// 34
	"to go",
	"noch:",// 35
	"free gift",
	"Kostenloses Geschenk",// 36
	"free gift in",
	"Kostenloses Geschenk in",// 37
	"get new car",
	"Erhalte ein neues Auto",// 38
	"get free gift",
	"Erhalte ein kostenloses Geschenk",// 39
	"show the car to your friends",
	"Zeige deinen Freunden das Auto",// 40
	"post to facebook",
	"Auf Facebook teilen",// 41
	"tap send",
	"Klicke auf 'Senden', um dieses Bild auf deiner Facebook-Pinnwand zu teilen",// 42
	"send",
	"Senden",// 43
	"couldnt connect",
	"Es konnte keine Verbindung mit Facebook hergestellt werden. Bist du mit dem Internet verbunden?",// 44
	"explain general",
	"Du musst dich nun anmelden, um etwas auf Facebook teilen zu können. Dieses Spiel wird nichts ohne dein Wissen und deine Zustimmung veröffentlichen.",// 45
	"explain publish",
	"Um etwas auf Facebook teilen zu können, musst du diesem Spiel deine Zustimmung erteilen. Dieses Spiel wird nichts ohne dein Wissen und deine Zustimmung veröffentlichen.",// 46
	"win new car",
	"Gewinne ein neues Auto",// 47
	"log in",
	"Anmelden",// 48
	"log out",
	"Abmelden",// 49
	"restore purchases",
	"Käufe wiederherstellen",// 50
	"loading video",
	"Video wird geladen",// 51
	"connection error",
	"Verbindungsfehler"// 52
	};
	return data;
	}
	else if (GlobalVars.language == "Russian")
	{
	// Keys stay English here as in every table, so a text_id such as "best score" selects the
	// Russian text without any per-language key. Only the odd slots are shown on screen.
	string [] data=new string [] {
	"CAR SNAKE",
	"авто-змея",  // 0
	"live commentary",
	"живой комментарий", // 1
	"music and sound",
	"музыка и звук", // 2
	"free money here",
	"бесплатныйе деньги здесь", // 3
	"play",
	"играй", // 4
	"language",
	"язык", // 5
	"best score",
	"рекорд", // 6
	"play again",
	"играй опять", // 7
	"watch replay",
	"смотрите видео", // 8
	"share replay",
	"Показать видео", // 9
	"tap to start",
	"нажмите чтобы начать", // 10
	"collect as many cars as you can!",
	"собира́йте как можно больше автомобилей!", // 11
	"turn left",
	"налево", // 12
	"turn right",
	"направо", // 13
	"get some free money",
	"получите бесплатные деньги", // 14
	"rate the game",
	"оцените игру", // 15
	"like on facebook",
	"лайк на Facebook", // 16
	"tell friends about the game",
	"расскажите друзьям об этой игре",// 17
	"back",
	"назад",// 18
	"paused",
	"пауза",// 19
	"continue",
	"продолжить",// 20
	"main menu",
	"меню",// 21
	"exit",
	"конец",// 22
	"do you want to leave?",
	"Вы хотите выйти из игры?",// 23
	"back to game",
	"вернуться к игре",// 24
	"exit",
	"конец",// 25
	"free money awarded!",
	"у вас есть бесплатные деньги!",// 26
	"ok",
	"ОК",// 27
	"please rate this game",
	"оцените игру, пожалуйста",// 28
	"Your opinion is important to me.",
	"Ваше мнение очень важно. Ваше мнение помогает мне улучшить эту игру.",// 29
	"Would you give this game a rating?",
	"Вы бы оценили эту игру?",// 30
	"yes",
	"да",// 31
	"no",
	"нет",// 32
	"invite your friends",
	"пригласи друзей",// 33
	"share your screenshot",
	"поделиться скриншотом",// 34
	"to go",
	"еще:",// 35
	"free gift",
	"бесплатный подарок",// 36
	"free gift in",
	"бесплатный подарок в",// 37
	"get new car",
	"получить новое авто",// 38
	"get free gift",
	"получить бесплатный подарок",// 39
	"show the car to your friends",
	"показать авто друзьям",// 40
	"post to facebook",
	"опубликовать в facebook",// 41
	"tap send",
	"нажмите кнопку 'отправить', чтобы разместить это изображение в facebook",// 42
	"send",
	"отправить",// 43
	"couldnt connect",
	"Невозможно подключиться к facebook. У Вас подключен Интернет?",// 44
	"explain general",
	"Чтобы разместить изображение в facebook, Вам нужно войти в систему. Без получения Вашего разрешения эта игра ничего не опубликует в Вашей ленте.",// 45
	"explain publish",
	"Чтобы разместить изображение в facebook, Вам нужно предоставить игре разрешение на публикацию в Вашей ленте. Без получения Вашего разрешения эта игра ничего не опубликует в Вашей ленте.",// 46
	"win new car",
	"выиграть новое авто",// 47
	"log in",
	"войти",// 48
	"log out",
	"выйти",// 49
	"restore purchases",
	"восстановить покупки",// 50
	"loading video",
	"загрузка видео",// 51
	"connection error",
	"ошибка соединения"// 52
	};
	return data;
	}
	else if (GlobalVars.language.Contains("Chinese"))
	{
	// Unlike the other branches, this test uses Contains. Any language name with "Chinese" as a
	// substring, such as "ChineseSimplified" or "ChineseTraditional", selects this single table.
	// The substring test is still case-sensitive.
	string [] data=new string [] {
	"CAR SNAKE",
	"汽车蛇",  // 0
	"live commentary",
	"现场评论", // 1
	"music and sound",
	"音乐与音效", // 2
	"free money here",
	"这里有免费金钱", // 3
	"play",
	"进行游戏", // 4
	"language",
	"语言", // 5
	"best score",
	"最高得分", // 6
	"play again",
	"再来一次", // 7
	"watch replay",
	"观看重播", // 8
	"share replay",
	"分享重播", // 9
	"tap to start",
	"点击开始", // 10
	"collect as many cars as you can!",
	"尽可能多地收集车子!", // 11
	"turn left",
	"左转", // 12
	"turn right",
	"右转", // 13
	"get some free money",
	"获取免费金钱", // 14
	"rate the game",
	"为游戏评分", // 15
	"like on facebook",
	"在面子书上点赞", // 16
	"tell friends about the game",
	"和朋友分享这个游戏",// 17
	"back",
	"返回",// 18
	"paused",
	"暂停",// 19
	"continue",
	"继续",// 20
	"main menu",
	"主菜单",// 21
	"exit",
	"退出",// 22
	"do you want to leave?",
	"您是否要离开？",// 23
	"back to game",
	"回到游戏",// 24
	"exit",
	"退出",// 25
	"free money awarded!",
	"获得金钱奖励！",// 26
	"ok",
	"好",// 27
	"please rate this game",
	"请为这个游戏评分",// 28
	"Your opinion is important to me.",
	"我们重视您的意见 您为我们改善游戏提供了很大的帮助",// 29
	"Would you give this game a rating?",
	"您是否愿意为此游戏评分？",// 30
	"yes",
	"是",// 31
	"no",
	"否",// 32
	"invite your friends",
	"邀请你的朋友",// 33
	"share your screenshot",
	"分享你的截图",// 34
	"to go",
	"需要多:",// 35
	"free gift",
	"免费礼物",// 36
	"free gift in",
	"免费礼物出现时间",// 37
	"get new car",
	"获取新车",// 38
	"get free gift",
	"获取免费礼物",// 39
	"show the car to your friends",
	"向你的朋友展示车子",// 40
	"post to facebook",
	"张贴到面子书",// 41
	"tap send",
	"点击'发送'在面子书时间线上张贴此图片",// 42
	"send",
	"发送",// 43
	"couldnt connect",
	"无法连接面子书。你的网络连接是否开启？",// 44
	"explain general",
	"你现在需要登入以在面子书上发帖。此游戏不会在未经你的同意下发任何帖子。",// 45
	"explain publish",
	"若要在面子书上发帖，你需要允许此游戏授权发布的同意。此游戏不会在未经你的同意下发任何帖子。",// 46
	"win new car",
	"赢取新车",// 47
	"log in",
	"登入",// 48
	"log out",
	"退出",// 49
	"restore purchases",
	"恢复购买",// 50
	"loading video",
	"视频载入中",// 51
	"connection error",
	"连接错误"// 52
	};
	return data;
	}
	else if (GlobalVars.language == "Korean")
	{
	// Upper-casing in SetStrings leaves scripts without letter case unchanged, as in this table
	// and the Chinese and Japanese ones. Their labels therefore appear exactly as written here.
	string [] data=new string [] {
	"CAR SNAKE",
	"자동차 스네이크",  // 0
	"live commentary",
	"실시간 방송", // 1
	"music and sound",
	"음악과 소리", // 2
	"free money here",
	"무료 머니는 여기에", // 3
	"play",
	"재생", // 4
	"language",
	"언어", // 5
	"best score",
	"최고 점수", // 6
	"play again",
	"다시 재생", // 7
	"watch replay",
	"다시보기 보기", // 8
	"share replay",
	"다시보기 공유", // 9
	"tap to start",
	"시작하려면 탭하기", // 10
	"collect as many cars as you can!",
	"가능한 많은 자동차를 모으세요!", // 11
	"turn left",
	"왼쪽으로 턴", // 12
	"turn right",
	"오른쪽으로 턴", // 13
	"get some free money",
	"무료 머니 얻기", // 14
	"rate the game",
	"게임 평점", // 15
	"like on facebook",
	"페이스북에 좋아요", // 16
	"tell friends about the game",
	"게임에 대해 친구에게 말하기",// 17
	"back",
	"뒤로",// 18
	"paused",
	"일시 정지",// 19
	"continue",
	"계속하기",// 20
	"main menu",
	"메인 메뉴",// 21
	"exit",
	"나가기",// 22
	"do you want to leave?",
	"정말로 나가겠습니까?",// 23
	"back to game",
	"게임 돌아가기",// 24
	"exit",
	"나가기",// 25
	"free money awarded!",
	"수여된 무료 머니!",// 26
	"ok",
	"ok",// 27
	"please rate this game",
	"이 게임에 평점을 남겨주세요",// 28
	"Your opinion is important to me.",
	"당신의 의견이 정말 저희에게 중요합니다. 게임 및 당신을 위해 만들어질 다른 부분에 개선을 도와줍니다.",// 29
	"Would you give this game a rating?",
	"이 게임에 평점을 주시겠습니까?",// 30
	"yes",
	"네",// 31
	"no",
	"아니오",// 32
	"invite your friends",
	"친구를 초대 할 수 있습니다",// 33
	"share your screenshot",
	"스크린샷 공유하기",// 34
	"to go",
	"남음:",// 35
	"free gift",
	"무료 선물",// 36
	"free gift in",
	"무료 선물",// 37
	"get new car",
	"새 차 얻기",// 38
	"get free gift",
	"무료 선물 얻기",// 39
	"show the car to your friends",
	"친구들에게 자동차 보여주기",// 40
	"post to facebook",
	"Facebook에 포스트하기",// 41
	"tap send",
	"Facebook 타임라인에 이 이미지를 포스트하려면 '보내기'를 탭하세요",// 42
	"send",
	"보내기",// 43
	"couldnt connect",
	"Facebook에 연결할 수 없습니다. 인터넷이 연결되어 있습니까?",// 44
	"explain general",
	"Facebook에 포스트하려면 지금 로그인하세요. 이 게임은 귀하의 승인 및 동의없이 포스트되지 않습니다.",// 45
	"explain publish",
	"Facebook에 포스트하려면 이 게임에 게시 권한을 주는데 동의해야 합니다. 이 게임은 귀하의 승인 및 동의없이 포스트되지 않습니다.",// 46
	"win new car",
	"새 차 획득",// 47
	"log in",
	"로그인",// 48
	"log out",
	"로그아웃",// 49
	"restore purchases",
	"구입품 복구",// 50
	"loading video",
	"비디오 로딩 중",// 51
	"connection error",
	"연결 오류"// 52
	};
	return data;
	}
	else if (GlobalVars.language == "Japanese")
	{
	// Pair 27, "ok", maps to a different word here than in the tables that keep "ok". Only the
	// translation in the odd slot changes, not the key that text_id must match.
	string [] data=new string [] {
	"CAR SNAKE",
	"カー・スネーク",  // 0
	"live commentary",
	"ライブコメント", // 1
	"music and sound",
	"音楽とサウンド", // 2
	"free money here",
	"無料のコインはここ", // 3
	"play",
	"プレイする", // 4
	"language",
	"言語", // 5
	"best score",
	"ベストスコア", // 6
	"play again",
	"もう1度プレイする", // 7
	"watch replay",
	"リプレイを見る", // 8
	"share replay",
	"リプレイをシェアする", // 9
	"tap to start",
	"タップしてスタートする", // 10
	"collect as many cars as you can!",
	"できるだけ多くの車を集めましょう！", // 11
	"turn left",
	"左折", // 12
	"turn right",
	"右折", // 13
	"get some free money",
	"無料のコインを手に入れる", // 14
	"rate the game",
	"ゲームを評価する", // 15
	"like on facebook",
	"facebookでいいね！を押す", // 16
	"tell friends about the game",
	"このゲームについて友達に伝える",// 17
	"back",
	"戻る",// 18
	"paused",
	"一時停止中",// 19
	"continue",
	"続ける",// 20
	"main menu",
	"メインメニュー",// 21
	"exit",
	"やめる",// 22
	"do you want to leave?",
	"このゲームをやめますか？",// 23
	"back to game",
	"ゲームに戻る",// 24
	"exit",
	"やめる",// 25
	"free money awarded!",
	"無料のコインを手に入れました！",// 26
	"ok",
	"了解",// 27
	"please rate this game",
	"このゲームを評価してください。",// 28
	"Your opinion is important to me.",
	"あなたのご意見は私にとって大切です。このゲームや私が作った他のゲームを改良する役に立ちます。",// 29
	"Would you give this game a rating?",
	"このゲームの評価をしてもらえませんか？",// 30
	"yes",
	"はい",// 31
	"no",
	"いいえ",// 32
	"invite your friends",
	"お友達を招待",// 33
	"share your screenshot",
	"スクリーンショットをシェアしよう",// 34
	"to go",
	"あと",// 35
	"free gift",
	"無料ギフト",// 36
	"free gift in",
	"無料ギフトまで",// 37
	"get new car",
	"新しい車を手に入れる",// 38
	"get free gift",
	"無料ギフトを手に入れる",// 39
	"show the car to your friends",
	"車を友達に見せる",// 40
	"post to facebook",
	"facebookに投稿する",// 41
	"tap send",
	"「送信」をタップすると、この画像がfacebookのタイムラインに投稿されます。",// 42
	"send",
	"送信",// 43
	"couldnt connect",
	"facebookに接続できませんでした。インターネットに接続されていますか？",// 44
	"explain general",
	"Facebookに投稿するには、ここでログインする必要があります。このゲームが、あなたの知らない所で同意なしに、何かを投稿することはありません。",// 45
	"explain publish",
	"Facebookに投稿するには、このゲームが投稿する許可を与えていただく必要があります。このゲームが、あなたの知らない所で同意なしに、何かを投稿することはありません。",// 46
	"win new car",
	"新しい車を当てる",// 47
	"log in",
	"ログイン",// 48
	"log out",
	"ログアウト",// 49
	"restore purchases",
	"購入内容を復元する",// 50
	"loading video",
	"ビデオのロード中",// 51
	"connection error",
	"接続エラー"// 52
	};
	return data;
	}
	else if (GlobalVars.language == "Spanish")
	{
	// The escaped quotes in pair 16 become ordinary quote characters in the label. They also pass
	// through ToUpper unchanged.
	string [] data=new string [] {
	"CAR SNAKE",
	"LA SERPIENTE DE COCHES",  // 0
	"live commentary",
	"comentarios en vivo", // 1
	"music and sound",
	"música y sonido", // 2
	"free money here",
	"dinero gratis aquí", // 3
	"play",
	"jugar", // 4
	"language",
	"idioma", // 5
	"best score",
	"mejor puntuación", // 6
	"play again",
	"jugar de nuevo", // 7
	"watch replay",
	"ver la repetición", // 8
	"share replay",
	"compartir la repetición", // 9
	"tap to start",
	"toca para empezar", // 10
	"collect as many cars as you can!",
	"¡acumula tantos coches como puedas!", // 11
	"turn left",
	"girar a la izquierda", // 12
	"turn right",
	"girar a la derecha", // 13
	"get some free money",
	"consigue dinero gratis", // 14
	"rate the game",
	"valora el juego", // 15
	"like on facebook",
	"dale un \"Me gusta\" en facebook", // 16
	"tell friends about the game",
	"háblales del juego a tus amigos",// 17
	"back",
	"volver",// 18
	"paused",
	"pausado",// 19
	"continue",
	"continuar",// 20
	"main menu",
	"menú principal",// 21
	"exit",
	"salir",// 22
	"do you want to leave?",
	"¿quieres salir?",// 23
	"back to game",
	"volver al juego",// 24
	"exit",
	"salir",// 25
	"free money awarded!",
	"¡concedido dinero gratis!",// 26
	"ok",
	"ok",// 27
	"please rate this game",
	"por favor, valora este juego",// 28
	"Your opinion is important to me.",
	"Me importa mucho tu opinión. Me ayuda a mejorar este juego y también otros que diseño para ti.",// 29
	"Would you give this game a rating?",
	"¿Quieres darle una valoración a este juego?",// 30
	"yes",
	"sí",// 31
	"no",
	"no",// 32
	"invite your friends",
	"invita a tus amigos",// 33
	"share your screenshot",
	"comparte tu captura de pantalla",// 34
	"to go",
	"más para llegar:",// 35
	"free gift",
	"regalo gratis",// 36
	"free gift in",
	"regalo gratis en",// 37
	"get new car",
	"consigue un coche nuevo",// 38
	"get free gift",
	"consigue un regalo gratis",// 39
	"show the car to your friends",
	"muestra el coche a tus amigos",// 40
	"post to facebook",
	"publicar en facebook",// 41
	"tap send",
	"toca 'enviar' para publicar esta imagen en tu facebook",// 42
	"send",
	"enviar",// 43
	"couldnt connect",
	"No se puede conectar con facebook. ¿Tienes activada tu conexión a internet?",// 44
	"explain general",
	"Para publicar en Facebook tienes que acceder. Este juego no publicará nada sin tu consentimiento y conocimiento.",// 45
	"explain publish",
	"Para publicar en Facebook tienes que darle a este juego el permiso para publicar. Este juego no publicará nada sin tu consentimiento y conocimiento.",// 46
	"win new car",
	"gana un coche nuevo",// 47
	"log in",
	"acceder",// 48
	"log out",
	"salir",// 49
	"restore purchases",
	"restaurar compras",// 50
	"loading video",
	"cargando vídeo",// 51
	"connection error",
	"error de conexión"// 52
	};
	return data;
	}
	else if (GlobalVars.language == "French")
	{
	// Several translations here start with a capital letter and others do not. That difference
	// disappears on screen, because SetStrings upper-cases the whole string before assigning it.
	string [] data=new string [] {
	"CAR SNAKE",
	"le serpent de voitures",  // 0
	"live commentary",
	"commentaires en direct", // 1
	"music and sound",
	"musique / son", // 2
	"free money here",
	"argent gratuit ici", // 3
	"play",
	"jouez", // 4
	"language",
	"langue", // 5
	"best score",
	"meilleur score", // 6
	"play again",
	"jouer à nouveau", // 7
	"watch replay",
	"regardez replay", // 8
	"share replay",
	"partagez replay", // 9
	"tap to start",
	"appuyez sur pour commencer", // 10
	"collect as many cars as you can!",
	"Recueillir autant de voitures que possible!", // 11
	"turn left",
	"à gauche", // 12
	"turn right",
	"à droite", // 13
	"get some free money",
	"Obtenez de l'argent gratuit", // 14
	"rate the game",
	"Évaluer le jeu", // 15
	"like on facebook",
	"Appuyez sur \"Like\" sur facebook", // 16
	"tell friends about the game",
	"Dites à vos amis sur le jeu",// 17
	"back",
	"reculer",// 18
	"paused",
	"pause",// 19
	"continue",
	"continuez",// 20
	"main menu",
	"menu principal",// 21
	"exit",
	"quittez",// 22
	"do you want to leave?",
	"Veux-tu partir?",// 23
	"back to game",
	"Retour au jeu",// 24
	"exit",
	"quittez",// 25
	"free money awarded!",
	"vous avez obtenu l'argent gratuit!",// 26
	"ok",
	"ok",// 27
	"please rate this game",
	"Pouvez-vous évaluer ce jeu, s'il vous plaît?",// 28
	"Your opinion is important to me.",
	"Votre avis est important pour moi. Il me aide à faire de jeux meilleurs pour vous.",// 29
	"Would you give this game a rating?",
	"Pouvez-vous évaluer ce jeu?",// 30
	"yes",
	"oui",// 31
	"no",
	"non",// 32
	"invite your friends",
	"invitez vos amis",// 33
	"share your screenshot",
	"partagez votre capture d'écran",// 34
	"to go",
	"encore:",// 35
	"free gift",
	"cadeau",// 36
	"free gift in",
	"cadeau dans",// 37
	"get new car",
	"nouvelle voiture",// 38
	"get free gift",
	"recevoir un cadeau",// 39
	"show the car to your friends",
	"montrez la voiture à vos amis",// 40
	"post to facebook",
	"postez sur Facebook",// 41
	"tap send",
	"tapotez sur 'envoyer' pour poster cette image sur votre profil Facebook",// 42
	"send",
	"envoyer",// 43
	"couldnt connect",
	"Impossible de se connecter à Facebook. Est-ce que votre connexion internet est activée?",// 44
	"explain general",
	"Afin de poster sur Facebook, vous devez vous connecter maintenant. Ce jeu ne publiera rien sans votre consentement.",// 45
	"explain publish",
	"Afin de poster sur Facebook, vous devez accorder à ce jeu votre consentement pour publier les actions. Ce jeu ne publiera rien sans votre consentement.",// 46
	"win new car",
	"gagner une nouvelle voiture",// 47
	"log in",
	"connexion",// 48
	"log out",
	"déconnexion",// 49
	"restore purchases",
	"restaurer les achats",// 50
	"loading video",
	"chargement de la vidéo",// 51
	"connection error",
	"erreur de connexion"// 52
	};
	return data;
	}
	else if (GlobalVars.language == "Italian")
	{
	// In this table the // numbers sit on the key lines instead of the translation lines. The
	// element order is still key then translation, so pair n is again at indices 2n and 2n+1, and
	// the loop reads it the same way.
	string [] data=new string [] {
	"CAR SNAKE",
	"il serpente di automobili",  // 0
	"live commentary",
	"commento dal vivo", // 1
	"music and sound",
	"musica e suoni", // 2
	"free money here",
	"denaro gratis qui", // 3
	"play",
	"giocare", // 4
	"language",
	"lingua", // 5
	"best score",
	"miglior punteggio", // 6
	"play again",
	"giocare di nuovo", // 7
	"watch replay",
	"guardare la riproduzione", // 8
	"share replay",
	"invio di replay", // 9
	"tap to start",
	"toccare per avviare", // 10
	"collect as many cars as you can!",
	"Raccogliere il maggior numero possibile di automobili!", // 11
	"turn left",
	"Girare a sinistra", // 12
	"turn right",
	"Girare a destra", // 13
	"get some free money",
	"Ottenere alcuni soldi gratis", // 14
	"rate the game",
	"Valuta il gioco", // 15
	"like on facebook",
	"Seguici su facebook", // 16
	"tell friends about the game", // 17
	"Dì ai tuoi amici sul gioco",
	"back",  // 18
	"tornare",
	"paused", // 19
	"in pausa",
	"continue", // 20
	"continuare",
	"main menu", // 21
	"menu principale",
	"exit", // 22
	"uscita",
	"do you want to leave?", // 23
	"Vuoi andare via?",
	"back to game", // 24
	"Tornare al gioco",
	"exit", // 25
	"uscita",
	"free money awarded!", // 26
	"Il denaro gratis assegnato!",
	"ok", // 27
	"bene",
	"please rate this game", // 28
	"Si prega di votare questo gioco.",
	"Your opinion is important to me.", // 29
	"La vostra opinione è molto importante per me. Mi aiuta a rendere i giochi migliori per voi.",
	"Would you give this game a rating?", // 30
	"Volete votare questo gioco?",
	"yes", // 31
	"sì",
	"no", // 32
	"no",
	"invite your friends", // 33
	"invita i tuoi amici",
	"share your screenshot", // 34
	"condividi il tuo screenshot",
	"to go", // 35
	"ancora:",
	"free gift", // 36
	"regalo gratuito",
	"free gift in", // 37
	"regalo gratuito fra",
	"get new car", // 38
	"ottieni una nuova auto",
	"get free gift", // 39
	"ottieni un regalo gratuito",
	"show the car to your friends", // 40
	"mostra l'auto ai tuoi amici",
	"post to facebook", // 41
	"pubblica su facebook",
	"tap send", // 42
	"tocca 'invia' per pubblicare questa immagine sulla tua bacheca di facebook",
	"send", // 43
	"invia",
	"couldnt connect", // 44
	"Impossibile connettersi a facebook. La tua connessione a internet è attiva?",
	"explain general", // 45
	"Per poter pubblicare su Facebook devi effettuare l'accesso. Questo gioco non pubblicherà nulla a tua insaputa e senza il tuo consenso.",
	"explain publish", // 46
	"Per poter pubblicare su Facebook devi prestare il consenso alla pubblicazione. Questo gioco non pubblicherà nulla a tua insaputa e senza il tuo consenso.",
	"win new car", // 47
	"vinci nuova auto",
	"log in", // 48
	"accedi",
	"log out", // 49
	"esci",
	"restore purchases", // 50
	"ripristina acquisti",
	"loading video", // 51
	"video in caricamento",
	"connection error", // 52
	"errore di connessione"
	};

	// This is the last table. Any value of GlobalVars.language not matched above reaches the null
	// return below, including one that differs only in case from a handled name.
	return data;
	}
	// language not supported
	return null;
	}
	
	/// <summary>
	/// Connects the tables to the UI: it fetches the current table, scans its pairs for text_id and
	/// writes the first matching translation. For example, with GlobalVars.language "German" and
	/// text_id "play again", a runs 0, 1, ... until at a=7 resloc[14] equals the key. resloc[15],
	/// "Nochmal spielen", is then read and shown as "NOCHMAL SPIELEN".
	/// </summary>
	void SetStrings()
	{
		// Each call receives a fresh array from GetLanguage, so no table is shared between
		// MyLocale instances. Every localized object builds and scans its own copy once, in Start.
		string [] resloc = GetLanguage();
		
		// not found localization, do nothing
		if (resloc == null) return;
		
		// search for pair
		for (int a=0;a<resloc.Length/2;a++)
		{
			// pair found
			if (text_id == resloc[a*2])
			{
				// The odd index is always in range, because the loop runs while a < Length/2. With
				// 106 elements, a ends at 52 and the last index read is 105. Integer division
				// means a trailing element without a partner would never be read. ToUpper on the
				// next line uses the current culture's casing rules.
				string data = resloc[a*2+1];
				// make all text uppercase
				GetComponent <UnityEngine.UI.Text> ().text = data.ToUpper();
				// Stopping here keeps the first match, so a key listed twice, like "exit",
				// resolves to its earlier pair. Without the break, a later duplicate would
				// overwrite the label again and the loop would keep scanning the rest of the
				// table.
				break;
			}
		}
	}
}
