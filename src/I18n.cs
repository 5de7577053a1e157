/*
 * Looks up a user-facing string for a StringKey in the language the device reports. Translate
 * reads Application.systemLanguage on each call and picks one of nine per-language static
 * dictionaries. Any other language value, English included, goes to the English dictionary. It
 * returns the entry stored under the key. Many entries are composite format templates with {0} or
 * {1} slots; Translate returns them unfilled, so callers insert the values afterwards. A failed
 * lookup is written to Unity's error log and becomes an empty string, so callers never see the
 * exception. The tables are built once by static field initializers, and the code here only reads
 * them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// The only state here is the set of private static tables below, so Translate is the only way
/// other code reaches them. Each table lives for the rest of the run once the type is initialized,
/// and every caller shares it.
/// </summary>
public static class I18n
{
	/// <summary>
	/// Returns the stored text for stringKey in the current system language, exactly as written in
	/// the table. The language is re-read on every call and nothing is cached, so a new value from
	/// Application.systemLanguage takes effect on the next lookup. Callers fill the placeholders
	/// themselves. For example, string.Format(I18n.Translate(StringKey.ScoreMission), 500) on an
	/// English device gives "Get 500 points". A lookup that fails does not throw; the result is
	/// string.Empty and the cause goes to the error log.
	/// </summary>
	public static string Translate(StringKey stringKey)
	{
		// The try wraps every dictionary lookup. The Dictionary indexer throws
		// KeyNotFoundException when the chosen table has no entry for stringKey, and that is the
		// failure the catch below absorbs.
		try
		{
			// The switch runs on the SystemLanguage enum value Unity reports for the device. Only
			// the nine listed values have their own table. Values such as Portuguese or Unknown
			// take the default branch, and so do Chinese and ChineseTraditional, which are values
			// separate from ChineseSimplified.
			switch (Application.systemLanguage)
			{
			// Catalan has its own enum value, separate from Spanish, so a device set to Catalan
			// reaches this table and never the Spanish one. The case order does not matter,
			// because a switch on enum values matches exactly one label.
			case SystemLanguage.Catalan:
				// Each branch returns straight from its own table, with no fall-through. A key
				// missing from the Catalan table therefore throws here and does not fall back to
				// English. With 3 as the argument, LongPassMission formats to "Fes 3 passades
				// llargues".
				return catalanTranslations [stringKey];

			case SystemLanguage.French:
				// The French template comes back unformatted, like every other. string.Format on
				// the ScoreMission template with 250 yields "Obtiens 250 points", with the number
				// in the same {0} slot the English text uses.
				return frenchTranslations [stringKey];

			case SystemLanguage.Spanish:
				// Spanish lookup. For example, the BuyEquipment template formatted with 150 gives
				// "Quieres comprar este equipo por 150 monedas?", so callers pass the price as the
				// only argument, as they would for English.
				return spanishTranslations [stringKey];

            case SystemLanguage.Korean:
                // Korean templates can place the slots in a different order from English.
                // FBShareCurrentDescription puts {1} before {0}. string.Format picks arguments by
                // index, not position, so the caller still passes points first and level second.
                // With (1200, 4) the output is "레벨 4에서 1200점을 얻었습니다."
                return koreanTranslations[stringKey];

            // Only the ChineseSimplified value selects this table. A device that reports plain
            // Chinese or ChineseTraditional takes the default branch and gets the English text.
            case SystemLanguage.ChineseSimplified:
                // As in Korean, the Chinese FBShareCurrentDescription template names the level {1}
                // before the points {0}. Formatting it with (1200, 4) gives "我在第4關獲得了1200分。", and
                // the caller's argument order stays the same as for English.
                return chineseTranslations [stringKey];

            case SystemLanguage.Italian:
                // Italian lookup. The TimeMission template formatted with 30 reads "Segna in meno
                // di 30 secondi", and the number fills the same {0} slot as in every other table.
                return italianTranslations[stringKey];

            case SystemLanguage.Russian:
                // Russian lookup. Each template has one fixed wording whatever the number is. For
                // example, BurnRivalsMission with 5 gives "Измотать 5 соперников", and any other
                // count produces the same wording with only the digits changed.
                return russianTranslations[stringKey];

            case SystemLanguage.Japanese:
                // Japanese lookup. Several Japanese templates put the slot first and follow it
                // with a space, so TimeMission formatted with 15 gives "15 秒以内に得点". Callers pass
                // just the number, as for English.
                return japaneseTranslations[stringKey];

            case SystemLanguage.German:
                // German lookup. The GrazeMission template formatted with 4 gives "Streife 4
                // Gegner mit dem Ball", and the single {0} argument matches the English call.
                return germanTranslations[stringKey];

            // The default branch covers SystemLanguage.English itself as well as every language
            // without a case above. The English table is therefore the one most devices see, and
            // adding a language means adding both a case here and a new table.
            default:
				// For example, the ComboMission template formatted with 3 yields "Do a x3 combo".
				// The "x" is literal text in front of the slot, not part of the format specifier.
				return englishTranslations [stringKey];
			}
		}
		catch (Exception e)
		{
			// Only the exception's message is logged, not its stack trace. The "I18n" prefix is
			// joined to it with no separator, so the console line begins with "I18n" immediately
			// followed by the runtime's message text.
			Debug.LogError ("I18n" + e.Message);
		}
		// Execution reaches this line only after the catch, because every switch branch returns.
		// The empty string lets callers set a label or call string.Format on the result without a
		// null check; formatting an empty template yields an empty string whatever arguments are
		// passed.
		return string.Empty;
	}

	#region English
	/// <summary>
	/// Default table. Values that contain {0} or {1} are composite format templates. A template
	/// with {1}, such as FBShareCurrentDescription, needs two arguments, and string.Format with
	/// only one throws FormatException in the caller. Any literal brace added to a template must be
	/// written as {{ or }}. CurrentLevel ends in a space, so appending a number gives "Level 7"
	/// rather than "Level7". The collection initializer calls Add for each pair, so a repeated key
	/// throws ArgumentException during static initialization and leaves I18n unusable for the rest
	/// of the run.
	/// </summary>
	static Dictionary<StringKey, string> englishTranslations = new Dictionary<StringKey, string>()
	{
		{StringKey.CauseSlidetackleMission, "Cause {0} slidetackles"},
		{StringKey.ComboMission, "Do a x{0} combo"},
		{StringKey.CurrentLevel, "Level "},
		{StringKey.FirstPassMission, "Pass the ball"},
		{StringKey.LongPassMission, "Do {0} long passes"},
		{StringKey.GrazeMission, "Graze {0} rivals with the ball"},
		{StringKey.PassesMission, "Score in {0} passes"},
		{StringKey.ScoreFromOutsideTheAreaMission, "Score from outside the area"},
		{StringKey.ScoreMission, "Get {0} points"},
		{StringKey.PostAndGoalMission, "Score touching the post"},
		{StringKey.TimeMission, "Score in less than {0} seconds"},
		{StringKey.BurnRivalsMission, "Burn {0} rivals"},
		{StringKey.BurnGoalkeeperMission, "Burn rival's goalkeeper"},
		{StringKey.BurnRivalsAndGoalkeeper, "Burn {0} rivals and the goalkeeper"},
		{StringKey.BreakFrozenGoalkeeper, "Break frozen goalkeeper"},
		{StringKey.SecretPlayMission, "Find the secret play"},
		{StringKey.BuyEquipment, "Do you want to buy this product for {0} coins?"},
		{StringKey.NotEnoughCoins, "You don't have enough coins. You can exchange currency in the store or get a free reward"},
		{StringKey.NotEnoughStars, "You need to win {0} cups to go next country, or pay a small fee to travel with your team"},
		{StringKey.NoRewardedVideoAvailable, "There are no rewards available at this time. Try again later"},
		{StringKey.SkipLevel, "You could win this match if you give me a small fee"},
		{StringKey.CallToActionLockerRoom, "Congratulations! You have enough coins to buy new equipment. Wanna go to the locker?"},
		{StringKey.InsufficientLevelsAndCups, "You must complete all levels and earn {0} cups to go to the next country"},
        {StringKey.CupObtained, "Cup obtained"},
        {StringKey.Congratulations, "Congratulations!"},
        {StringKey.UnlockedPerkDescription, "You have unlocked {0}"},
        {StringKey.GameCompleted, "Congratulations! Game completed!. Keep playing to get remaining cups. Stay tuned: new levels are coming soon!. Thanks for playing!"},
        {StringKey.HandfulOfCoins, "Handful of Coins"},
        {StringKey.BagOfCoins, "Bag of Coins"},
        {StringKey.BarrelOfCoins, "Barrel of Coins"},
        {StringKey.WheelbarrowOfCoins, "Wheelbarrow of Coins"},
        {StringKey.MountainOfCoins, "Mountain of Coins"},
        {StringKey.NoConnectionTitle, "No internet connection"},
        {StringKey.NoConnectionDescription, "Can't connect to store. Please, check your settings and try again."},
        {StringKey.FBShareCaption, "Think you can beat my score?"},
		{StringKey.FBShareCurrentDescription, "I've earned {0} points at level {1}"},
		{StringKey.TutorialGraze, "Graze your rivals!"},
		{StringKey.TutorialSlideTackle, "Cause slidetackles!"},
		{StringKey.TutorialCombo, "Do a combo"},
		{StringKey.TutorialPerks, "Use Powerups"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
		{StringKey.PerkFireballTitle, "Fireball"},
		{StringKey.PerkFreezeTitle, "Paralyzing Ice"},
		{StringKey.PerkSlowdownTitle, "Slow Motion"},
		{StringKey.PerkMagnetTitle, "Ball Magnet"},
		{StringKey.PerkFireballDescription, "You can burn rivals for 7 seconds"},
		{StringKey.PerkFreezeDescription, "Freeze rivals in their own area"},
		{StringKey.PerkSlowdownDescription, "Slowdown the action for 10 seconds"},
		{StringKey.PerkMagnetDescription, "The ball sticks itself to your boots thanks to a magnetic field"},
		{StringKey.PerkEasyComboTitle, "Easy combo"},
		{StringKey.PerkEasyComboDescription, "Combos are easier to perform"},
        {StringKey.RateUs, "Please Rate Us!"},
        {StringKey.RateUsContent, "Like us? Give us 5 stars so we can bring updates to the game!"},
		{StringKey.FeedbackSubject, "My feedback about Golden Goal Soccer"},
		{StringKey.OutOfLivesTitle, "OUT OF LIVES!"},
		{StringKey.OutOfLivesContent, "Wait some minutes to get more lives or bribe the referee for an instant refill"},
    };
	#endregion

	#region Spanish
	/// <summary>
	/// Spanish table, chosen only for SystemLanguage.Spanish. A key must also exist here to show on
	/// Spanish devices; if it is absent, the lookup throws inside Translate and the player sees an
	/// empty string, not the English text. The inverted marks and accented letters are ordinary
	/// characters in the string literals and need no escaping.
	/// </summary>
	static Dictionary<StringKey, string> spanishTranslations = new Dictionary<StringKey, string>()
	{
		{StringKey.CauseSlidetackleMission, "Provoca {0} entradas"},
		{StringKey.ComboMission, "Haz un combo x{0}"},
		{StringKey.CurrentLevel, "Nivel "},
		{StringKey.FirstPassMission, "Pasa la pelota"},
		{StringKey.LongPassMission, "Haz {0} pases largos"},
		{StringKey.GrazeMission, "Roza {0} rivales con la pelota"},
		{StringKey.PassesMission, "Marca en {0} pases"},
		{StringKey.ScoreFromOutsideTheAreaMission, "Marca desde fuera del área"},
		{StringKey.ScoreMission, "Consigue {0} puntos"},
		{StringKey.PostAndGoalMission, "Marca tocando el poste"},
		{StringKey.TimeMission, "Marca en menos de {0} segundos"},
		{StringKey.BurnRivalsMission, "Quema {0} rivales"},
		{StringKey.BurnGoalkeeperMission, "Quema al portero"},
		{StringKey.BurnRivalsAndGoalkeeper, "Quema {0} rivales y al portero"},
		{StringKey.BreakFrozenGoalkeeper, "Congela y rompe al portero"},
		{StringKey.SecretPlayMission, "Halla la jugada secreta"},
		{StringKey.BuyEquipment, "Quieres comprar este equipo por {0} monedas?"},
		{StringKey.NotEnoughCoins, "No tienes suficientes monedas. Puedes conseguir en la tienda o ganar una recompensa gratis"},
		{StringKey.NotEnoughStars, "Tienes que ganar {0} copas para ir al siguiente país o pagar una pequeña suma para viajar con tu equipo"},
		{StringKey.NoRewardedVideoAvailable, "No hay recompensa disponible en este momento. Inténtalo más tarde"},
		{StringKey.SkipLevel, "Podrías ganar el partido a cambio de una pequeña suma ;)"},
		{StringKey.CallToActionLockerRoom, "¡Enhorabuena! Ya tienes monedas para comprar nuevas equipaciones. ¿Quieres ir al vestuario?"},
		{StringKey.InsufficientLevelsAndCups, "Tienes que completar todos los niveles y conseguir {0} copas para ir al siguiente país"},
        {StringKey.CupObtained, "Copa conseguida"},
        {StringKey.Congratulations, "¡Felicidades!"},
        {StringKey.UnlockedPerkDescription, "Has desbloqueado {0}"},
        {StringKey.GameCompleted, "¡Felicidades! Juego completado. Sigue jugando para conseguir todas las copas. Estate atento, ¡en breve habrá nuevos niveles disponibles! ¡Gracias por jugar!"},
        {StringKey.HandfulOfCoins, "Puñado de monedas"},
        {StringKey.BagOfCoins, "Bolsa de monedas"},
        {StringKey.BarrelOfCoins, "Barril de monedas"},
        {StringKey.WheelbarrowOfCoins, "Carretilla de monedas"},
        {StringKey.MountainOfCoins, "Montaña de monedas"},
        {StringKey.NoConnectionTitle, "No hay conexión a Internet"},
        {StringKey.NoConnectionDescription, "No es posible conectar a la tienda. Revisa la configuración e inténtalo de nuevo."},
        {StringKey.FBShareCaption, "¿Crees que puedes superarlo?"},
		{StringKey.FBShareCurrentDescription, "He ganado {0} puntos en el nivel {1}."},
		{StringKey.TutorialGraze, "Roza a los rivales!"},
		{StringKey.TutorialSlideTackle, "Provoca entradas"},
		{StringKey.TutorialCombo, "Haz un combo"},
		{StringKey.TutorialPerks, "Usa Potenciadores"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "Pelota de fuego"},
        {StringKey.PerkFreezeTitle, "Hielo paralizador"},
        {StringKey.PerkSlowdownTitle, "Barrizal"},
        {StringKey.PerkMagnetTitle, "Imán de pelota"},
        {StringKey.PerkFireballDescription, "Permite quemar a los rivales durante 7 segundos"},
        {StringKey.PerkFreezeDescription, "Congela a los rivales en su própia área"},
        {StringKey.PerkSlowdownDescription, "Ralentiza el juego durante 10 segundos"},
        {StringKey.PerkMagnetDescription, "La pelota va sola a tus pies gracias a un campo magnético"},
        {StringKey.PerkEasyComboTitle, "Combo fácil"},
        {StringKey.PerkEasyComboDescription, "Los combos son más fáciles de realizar"},
        {StringKey.RateUs, "¡Valora el juego!"},
        {StringKey.RateUsContent, "Tu opinión es importante para que podamos seguir mejorando el juego"},
        {StringKey.FeedbackSubject, "Mi opinión acerca de Golden Goal Soccer"},
        {StringKey.OutOfLivesTitle, "¡NO TE QUEDAN VIDAS!"},
        {StringKey.OutOfLivesContent, "Espera unos minutos a que se recarguen o soborna al árbitro para recuperarlas de golpe"},
    };
	#endregion

	#region Catalan
	/// <summary>
	/// Catalan table. Apostrophes such as the one in "l'àrea" sit inside double-quoted C# literals,
	/// so they need no escaping; only a double quote or a backslash in the text would. The {0}
	/// slots keep the indices the English templates use, so callers format them the same way.
	/// </summary>
	static Dictionary<StringKey, string> catalanTranslations = new Dictionary<StringKey, string>()
	{
		{StringKey.CauseSlidetackleMission, "Provoca {0} entrades"},
		{StringKey.ComboMission, "Fes un combo x{0}"},
		{StringKey.CurrentLevel, "Nivell "},
		{StringKey.FirstPassMission, "Passa la pilota"},
		{StringKey.LongPassMission, "Fes {0} passades llargues"},
		{StringKey.GrazeMission, "Frega {0} rivals amb la pilota"},
		{StringKey.PassesMission, "Marca en {0} passades"},
		{StringKey.ScoreFromOutsideTheAreaMission, "Marca des de fora de l'àrea"},
		{StringKey.ScoreMission, "Aconsegueix {0} punts"},
		{StringKey.PostAndGoalMission, "Marca tocant el pal"},
		{StringKey.TimeMission, "Marca en menys de {0} segons"},
		{StringKey.BurnRivalsMission, "Crema {0} rivals"},
		{StringKey.BurnGoalkeeperMission, "Crema al porter"},
		{StringKey.BurnRivalsAndGoalkeeper, "Crema {0} rivals i al porter"},
		{StringKey.BreakFrozenGoalkeeper, "Congela i esmicola al porter"},
		{StringKey.SecretPlayMission, "Troba la jugada secreta"},
		{StringKey.BuyEquipment, "Vols comprar aquesta equipació per {0} monedes?"},
		{StringKey.NotEnoughCoins, "No tens suficients monedes. En pots aconseguir a la botiga o guanyar una recompensa gratuïta"},
		{StringKey.NotEnoughStars, "Necessites {0} copes per anar al següent país o pagar una petita suma per viatjar amb el teu equip"},
		{StringKey.NoRewardedVideoAvailable, "No hi ha recompensa disponible en aquests moments. Intenta-ho més tard"},
		{StringKey.SkipLevel, "Podries guanyar el partit a canvi d'una petita suma ;)"},
		{StringKey.CallToActionLockerRoom, "Enhorabona! Tens prous monedes per comprar noves equipacions. Vols anar al vestuari?"},
		{StringKey.InsufficientLevelsAndCups, "Has de completar tots els nivells i aconseguir {0} copes per anar al següent país"},
        {StringKey.CupObtained, "Copa aconseguida"},
        {StringKey.Congratulations, "Felicitats!"},
        {StringKey.UnlockedPerkDescription, "Has desbloquejat {0}"},
        {StringKey.GameCompleted, "Felicitats! Joc completat! Segueix jugant per aconseguir totes les copes. Estigues atent, aviat hi haurà nous nivells disponibles! Gràcies per jugar!"},
        {StringKey.HandfulOfCoins, "Grapat de monedes"},
        {StringKey.BagOfCoins, "Bossa de monedes"},
        {StringKey.BarrelOfCoins, "Barril de monedes"},
        {StringKey.WheelbarrowOfCoins, "Carretó de monedes"},
        {StringKey.MountainOfCoins, "Muntanya de monedes"},
        {StringKey.NoConnectionTitle, "No hi ha connexió a Internet"},
        {StringKey.NoConnectionDescription, "No es pot conectar amb la botiga. Si us plau, revisa la configuració i torna-ho a probar"},
        {StringKey.FBShareCaption, "Creus que pots superar-me?"},
		{StringKey.FBShareCurrentDescription, "He guanyat {0} punts al nivell {1}."},
		{StringKey.TutorialGraze, "Frega als rivals!"},
		{StringKey.TutorialSlideTackle, "Provoca entrades"},
		{StringKey.TutorialCombo, "Fes un combo"},
		{StringKey.TutorialPerks, "Fes servir potenciadors"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "Bola de Foc"},
        {StringKey.PerkFreezeTitle, "Gel paralitzador"},
        {StringKey.PerkSlowdownTitle, "Fangar"},
        {StringKey.PerkMagnetTitle, "Imant de pilota"},
        {StringKey.PerkFireballDescription, "Pots cremar els rivals durant 7 segons"},
        {StringKey.PerkFreezeDescription, "Congela als rivals a la seva àrea"},
        {StringKey.PerkSlowdownDescription, "Alenteix el joc durant 10 segons"},
        {StringKey.PerkMagnetDescription, "La pilota va sola als teus peus gràcies a un camp magnètic"},
        {StringKey.PerkEasyComboTitle, "Combo fàcil"},
        {StringKey.PerkEasyComboDescription, "Els combos són més fàcils de fer"},
        {StringKey.RateUs, "Siusplau, valora el joc!"},
        {StringKey.RateUsContent, "La teva opinió és important per tal que poguem millorar el joc"},
        {StringKey.FeedbackSubject, "La meva opinió sobre Golden Goal Soccer"},
        {StringKey.OutOfLivesTitle, "NO ET QUEDEN VIDES!"},
        {StringKey.OutOfLivesContent, "Espera uns minuts a que es recarreguin o soborna a l'àrbitre per recuperar-les de cop"},
    };
	#endregion

	#region French
	/// <summary>
	/// French table. Adding a new StringKey to the game means adding an entry to this table and to
	/// every other one, because Translate looks only in the table for the current language. A key
	/// present in English alone resolves to an empty string on French devices.
	/// </summary>
	static Dictionary<StringKey, string> frenchTranslations = new Dictionary<StringKey, string>()
	{
		{StringKey.CauseSlidetackleMission, "Provoque {0} entrées"},
		{StringKey.ComboMission, "Execute un combo x{0}"},
		{StringKey.CurrentLevel, "Niveau "},
		{StringKey.FirstPassMission, "Passe le ballon"},
		{StringKey.LongPassMission, "Fais {0} passer loin"},
		{StringKey.GrazeMission, "Marée {0} adversaires en passant le ballon"},
		{StringKey.PassesMission, "Marque un but {0} passes"},
		{StringKey.ScoreFromOutsideTheAreaMission, "Marque un but hors de la surface"},
		{StringKey.ScoreMission, "Obtiens {0} points"},
		{StringKey.PostAndGoalMission, "Marque un but touchant le poteau"},
		{StringKey.TimeMission, "Marque en moins de {0} secondes"},
		{StringKey.BurnRivalsMission, "Brûle {0} adversaires"},
		{StringKey.BurnGoalkeeperMission, "Jouer le gardien du rival"},
		{StringKey.BurnRivalsAndGoalkeeper, "Burn {0} rivaux et le gardien de but"},
		{StringKey.BreakFrozenGoalkeeper, "Arrache-ball glacé"},
		{StringKey.SecretPlayMission, "Trouver le jeu secret"},
		{StringKey.BuyEquipment, "Est-ce que tu veux acheter cet équipement pour {0} pièces?"},
		{StringKey.NotEnoughCoins, "Tu n'as pas assez de pièces. Tu peux obtenir au magasin ou gagner une récompense gratuite"},
		{StringKey.NotEnoughStars, "Tu dois gagner {0} coupes pour aller à l'autre pays ou payer une petite taxe pour voyager avec votre équipe"},
		{StringKey.NoRewardedVideoAvailable, "Il n'y a pas de récompense disponible en ce moment. Tente-le plus tard"},
		{StringKey.SkipLevel, "Je pourrais fermer les yeux en échange d'une petite somme"},
		{StringKey.CallToActionLockerRoom, "Félicitations! Tu as déjà des pièces pour acheter nouveaux équipements. Veux-tu aller au vestiaire?"},
		{StringKey.InsufficientLevelsAndCups, "Tu dois compléter tous les niveaux et obtenir {0} coupes pour aller au pays suivant"},
        {StringKey.CupObtained, "Coupe obtenue"},
        {StringKey.Congratulations, "Félicitations!"},
        {StringKey.UnlockedPerkDescription, "Tu as débloqué {0}"},
        {StringKey.GameCompleted, "Félicitations! Tu as complété le jeu. Continue à jouer pour obtenir toutes les coupes. Sois attentif, bientôt il y aura de nouveaux niveaux disponibles! Merci pour jouer!"},
        {StringKey.HandfulOfCoins, "Poigné de pièces"},
        {StringKey.BagOfCoins, "Sac de pièces"},
        {StringKey.BarrelOfCoins, "Baril de pièces"},
        {StringKey.WheelbarrowOfCoins, "Brouette de pièces"},
        {StringKey.MountainOfCoins, "Montagne de pièces"},
        {StringKey.NoConnectionTitle, "Pas de connexion Internet"},
        {StringKey.NoConnectionDescription, "Impossible de se connecter à la boutique. Vérifie ta configuration et réessaie."},
        {StringKey.FBShareCaption, "Think you can beat my score?"},
		{StringKey.FBShareCurrentDescription, "I've earned {0} points at level {1}"},
		{StringKey.TutorialGraze, "Marée les adversaires!"},
		{StringKey.TutorialSlideTackle, "Provoque des entrées!"},
		{StringKey.TutorialCombo, "Fais des combos"},
		{StringKey.TutorialPerks, "Utilise des améliorations"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "Ballon du feu"},
        {StringKey.PerkFreezeTitle, "Gel paralysante"},
        {StringKey.PerkSlowdownTitle, "Bourbier"},
        {StringKey.PerkMagnetTitle, "Aimant de ballon"},
        {StringKey.PerkFireballDescription, "Tu peux brûler tes adversaires pendant 7 secondes"},
        {StringKey.PerkFreezeDescription, "Gèle les adversaires dans son aire"},
        {StringKey.PerkSlowdownDescription, "Ralentis le jeu pendant 10 secondes"},
        {StringKey.PerkMagnetDescription, "Le ballon va tout seul à tes pieds grâce à un champ magnétique"},
        {StringKey.PerkEasyComboTitle, "Combo facile"},
        {StringKey.PerkEasyComboDescription, "Les combos sont plus faciles à réaliser"},
        {StringKey.RateUs, "Évaluez-nous!"},
        {StringKey.RateUsContent, "Vos commentaires sont importants afin de continuer à améliorer le jeu."},
        {StringKey.FeedbackSubject, "Mes commentaires avec Golden Goal Soccer"},
        {StringKey.OutOfLivesTitle, "DE VIE!"},
        {StringKey.OutOfLivesContent, "Vous manquez de vie! Vous pouvez attendre un certain temps ou soumettre l'arbitre pour une recharge instantanée"},
    };
	#endregion

    #region German
    /// <summary>
    /// German table. The 7- and 10-second durations in the perk descriptions are literal text in
    /// this table and in every other one, not placeholders. Changing those durations in gameplay
    /// code does not update these strings; each table has to be edited by hand.
    /// </summary>
    static Dictionary<StringKey, string> germanTranslations = new Dictionary<StringKey, string>()
    {
		{StringKey.CauseSlidetackleMission, "Mache {0} Grätschen"},
		{StringKey.ComboMission, "Spiele {0} Kurzpässe"},
		{StringKey.CurrentLevel, "Level "},
		{StringKey.FirstPassMission, "Spiele den Ball ab"},
		{StringKey.LongPassMission, "Spiele {0} lange Pässe"},
		{StringKey.GrazeMission, "Streife {0} Gegner mit dem Ball"},
		{StringKey.PassesMission, "Schieße in {0} Pässen ein Tor"},
		{StringKey.ScoreFromOutsideTheAreaMission, "Schieße ein Tor außerhalb des Strafraums"},
		{StringKey.ScoreMission, "Erziele {0} Punkte"},
		{StringKey.PostAndGoalMission, "Schieße ein Tor mit Berührung des Pfostens"},
		{StringKey.TimeMission, "Schieße ein Tor in unter {0} Sekunden"},
		{StringKey.BurnRivalsMission, "Verbrenne {0} Gegner"},
		{StringKey.BurnGoalkeeperMission, "Verbrenne den gegnerischen Torhüter"},
		{StringKey.BurnRivalsAndGoalkeeper, "Verbrenne {0} Gegner und den Torhüter"},
		{StringKey.BreakFrozenGoalkeeper, "Zerbreche den eingefrorenen Torhüter"},
		{StringKey.SecretPlayMission, "Finde das Geheimnis"},
		{StringKey.BuyEquipment, "Möchtest du diesen Artikel für {0} Münzen kaufen?"},
		{StringKey.NotEnoughCoins, "Du hast nicht mehr genügend Münzen. Du kannst die Währung im Shop wechseln oder eine Gratis-Belohnung erhalten."},
		{StringKey.NotEnoughStars, "Du musst {0} Pokalspiele gewinnen, um zum nächsten Land zu gehen. Du kannst auch einen kleinen Betrag bezahlen, um mit deiner Mannschaft zu reisen."},
		{StringKey.NoRewardedVideoAvailable, "Derzeit sind keine Belohnungen verfügbar. Bitte später erneut versuchen."},
		{StringKey.SkipLevel, "Du könntest dieses Spiel gewinnen, wenn du einen kleinen Betrag zahlst."},
		{StringKey.CallToActionLockerRoom, "Herzlichen Glückwunsch! Du hast genügend Münzen, um neue Ausrüstung zu kaufen. Möchtest du in die Umkleide gehen?"},
		{StringKey.InsufficientLevelsAndCups, "Du musst alle Level abschließen und {0} Pokalspiele gewinnen, um zum nächsten Land zu gelangen."},
		{StringKey.CupObtained, "Pokalsieg"},
		{StringKey.Congratulations, "Herzlichen Glückwunsch!"},
		{StringKey.UnlockedPerkDescription, "Du hast {0} freigeschaltet"},
		{StringKey.GameCompleted, "Glückwunsch! Spiel geschafft! Spiele weiter, um dir auch die restlichen Pokale zu holen. Und bleibe auf dem Laufenden, denn neue Level stehen in den Startlöchern! Vielen Dank, dass du spielst!"},
		{StringKey.HandfulOfCoins, "Münzhand"},
		{StringKey.BagOfCoins, "Münztasche"},
		{StringKey.BarrelOfCoins, "Münzfass"},
		{StringKey.WheelbarrowOfCoins, "Münzkarre"},
		{StringKey.MountainOfCoins, "Münzberg"},
		{StringKey.NoConnectionTitle, "Keine Internetverbindung"},
		{StringKey.NoConnectionDescription, "Kann nicht zum Speichern angeschlossen werden. Bitte überprüfen Sie Ihre Einstellungen und versuchen Sie es erneut."},
		{StringKey.FBShareCaption, "Kannst du's besser?"},
		{StringKey.FBShareCurrentDescription, "Ich habe {0} Punkte im Level {1} gesammelt."},
		{StringKey.TutorialGraze, "Steife deine Gegner!"},
		{StringKey.TutorialSlideTackle, "Mache Grätschen"},
		{StringKey.TutorialCombo, "Spiele einen Kurzpass"},
		{StringKey.TutorialPerks, "Nutze Power-ups"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "Feuerball"},
        {StringKey.PerkFreezeTitle, "Eisstarre"},
        {StringKey.PerkSlowdownTitle, "Zeitlupe"},
        {StringKey.PerkMagnetTitle, "Ballmagnet"},
        {StringKey.PerkFireballDescription, "Du kannst Gegner 7 Sekunden lang verbrennen."},
        {StringKey.PerkFreezeDescription, "Du kannst Gegner in ihrem Strafraum einfrieren."},
        {StringKey.PerkSlowdownDescription, "Du kannst das Spiel für 10 Sekunden verlangsamen."},
        {StringKey.PerkMagnetDescription, "Dank des Magnets heftet der Ball an deinen Schuhen."},
        {StringKey.PerkEasyComboTitle, "Einfache Kombination"},
        {StringKey.PerkEasyComboDescription, "Die combos sind einfacher durchzuführen"},
        {StringKey.RateUs, "Bitte bewerten Sie uns!"},
        {StringKey.RateUsContent, "Ihr Feedback ist wichtig, um das Spiel zu verbessern"},
        {StringKey.FeedbackSubject, "My feedback with Golden Goal Soccer"},
        {StringKey.OutOfLivesTitle, "AUS LEBEN!"},
        {StringKey.OutOfLivesContent, "Du gehst aus dem Leben! Sie können einige Zeit warten oder den Schiedsrichter für eine sofortige Nachfüllung bestechen"},
    };
    #endregion

    #region Italian
    /// <summary>
    /// Italian table. As with the others, its entries are created once when the type is initialized
    /// and are never rebuilt. Editing a value here takes effect only in a new build, not while the
    /// game is running.
    /// </summary>
    static Dictionary<StringKey, string> italianTranslations = new Dictionary<StringKey, string>()
    {
		{StringKey.CauseSlidetackleMission, "Effettua {0} scivolate"},
		{StringKey.ComboMission, "Fai una combinazione x{0}"},
		{StringKey.CurrentLevel, "Livello "},
		{StringKey.FirstPassMission, "Passa la palla"},
		{StringKey.LongPassMission, "Fai {0} passaggi lunghi"},
		{StringKey.GrazeMission, "Sfiora {0} avversari con la palla"},
		{StringKey.PassesMission, "Segna in {0} passaggi"},
		{StringKey.ScoreFromOutsideTheAreaMission, "Segna da fuori area"},
		{StringKey.ScoreMission, "Ottieni {0} punti"},
		{StringKey.PostAndGoalMission, "Segna toccando il palo"},
		{StringKey.TimeMission, "Segna in meno di {0} secondi"},
		{StringKey.BurnRivalsMission, "Brucia {0} avversari"},
		{StringKey.BurnGoalkeeperMission, "Brucia il portiere avversario"},
		{StringKey.BurnRivalsAndGoalkeeper, "Brucia {0} avversari e il portiere"},
		{StringKey.BreakFrozenGoalkeeper, "Rompi il portiere congelato"},
		{StringKey.SecretPlayMission, "Trova il gioco segreto"},
		{StringKey.BuyEquipment, "Vuoi acquistare questo prodotto per {0} monete?"},
		{StringKey.NotEnoughCoins, "Non hai abbastanza monete. Puoi cambiare la valuta nel negozio o ottenere una ricompensa gratuita"},
		{StringKey.NotEnoughStars, "Devi vincere {0} coppe per andare alla nazione successiva, oppure pagare una piccola quota per viaggiare con la tua squadra"},
		{StringKey.NoRewardedVideoAvailable, "Non vi sono ricompense disponibili al momento. Riprova più tardi"},
		{StringKey.SkipLevel, "Potresti vincere questo livello in cambio di un piccolo pagamento"},
		{StringKey.CallToActionLockerRoom, "Congratulazioni! Hai abbastanza monete per acquistare nuovo equipaggiamento. Vuoi andare all'armadietto?"},
		{StringKey.InsufficientLevelsAndCups, "Devi completare tutti i livelli e vincere {0} coppe per passare alla prossima nazione"},
		{StringKey.CupObtained, "Coppa ottenuta"},
		{StringKey.Congratulations, "Congratulazioni!"},
		{StringKey.UnlockedPerkDescription, "Hai sbloccato {0}"},
		{StringKey.GameCompleted, "Congratulazioni! Gioco completato! Continua a giocare per vincere le coppe rimanenti. Resta in contatto: presto in arrivo dei nuovi livelli! Grazie per aver giocato!"},
		{StringKey.HandfulOfCoins, "Manciata di monete"},
		{StringKey.BagOfCoins, "Borsa di monete"},
		{StringKey.BarrelOfCoins, "Barile di monete"},
		{StringKey.WheelbarrowOfCoins, "Carriola di monete"},
		{StringKey.MountainOfCoins, "Montagna di monete"},
		{StringKey.NoConnectionTitle, "Nessuna connessione Internet"},
		{StringKey.NoConnectionDescription, "Impossibile connettersi al negozio. Verifica le impostazioni e riprova."},
		{StringKey.FBShareCaption, "Pensi di poter battere il mio punteggio?"},
		{StringKey.FBShareCurrentDescription, "Ho guadagnato {0} punti al livello {1}."},
		{StringKey.TutorialGraze, "Sfiora i tuoi avversari!"},
		{StringKey.TutorialSlideTackle, "Effettua scivolate laterali"},
		{StringKey.TutorialCombo, "Fai una combinazione"},
		{StringKey.TutorialPerks, "Usa i potenziamenti"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "Palla di fuoco"},
        {StringKey.PerkFreezeTitle, "Ghiaccio paralizzante"},
        {StringKey.PerkSlowdownTitle, "Moviola"},
        {StringKey.PerkMagnetTitle, "Calamita da palla"},
        {StringKey.PerkFireballDescription, "Puoi bruciare gli avversari per 7 secondi"},
        {StringKey.PerkFreezeDescription, "Congela gli avversari nella loro area"},
        {StringKey.PerkSlowdownDescription, "Rallenta l'azione per 10 secondi"},
        {StringKey.PerkMagnetDescription, "La palla si attacca alle tue scarpe grazie a un campo magnetico"},
        {StringKey.PerkEasyComboTitle, "Facile combo"},
        {StringKey.PerkEasyComboDescription, "Le combo sono più facili da eseguire"},
        {StringKey.RateUs, "Si prega di votare!"},
        {StringKey.RateUsContent, "Il tuo feedback è importante per continuare a migliorare il gioco"},
        {StringKey.FeedbackSubject, "Le mie risposte con il Golden Goal Soccer"},
        {StringKey.OutOfLivesTitle, "Fuori le Vite!"},
        {StringKey.OutOfLivesContent, "Hai esaurito le vite! Puoi aspettare un po 'di tempo o corrompere l'arbitro per un rimontaggio immediato"},
    };
    #endregion

    #region Russian
    /// <summary>
    /// Russian table. The Cyrillic literals rely on the source file being saved in an encoding the
    /// compiler reads correctly, such as UTF-8. Saving it in another encoding would corrupt these
    /// strings and every other non-ASCII table here.
    /// </summary>
    static Dictionary<StringKey, string> russianTranslations = new Dictionary<StringKey, string>()
    {
		{StringKey.CauseSlidetackleMission, "Вызвать {0} подкатов"},
		{StringKey.ComboMission, "Провести {0} комбинации"},
		{StringKey.CurrentLevel, "Уровень "},
		{StringKey.FirstPassMission, "Передавать мяч"},
		{StringKey.LongPassMission, "Сделать {0} длинных пасов"},
		{StringKey.GrazeMission, "Задеть мячом {0} соперников"},
		{StringKey.PassesMission, "Забить гол {0} пасами"},
		{StringKey.ScoreFromOutsideTheAreaMission, "Забить гол из-за штрафной"},
		{StringKey.ScoreMission, "Получить {0} очков"},
		{StringKey.PostAndGoalMission, "Забить гол с касанием стойки ворот"},
		{StringKey.TimeMission, "Забить гол за менее чем {0} секунд"},
		{StringKey.BurnRivalsMission, "Измотать {0} соперников"},
		{StringKey.BurnGoalkeeperMission, "Измотать вратаря соперника"},
		{StringKey.BurnRivalsAndGoalkeeper, "Измотать {0} соперников и вратаря"},
		{StringKey.BreakFrozenGoalkeeper, "Разбить замороженного вратаря"},
		{StringKey.SecretPlayMission, "Найдите секретную игру"},
		{StringKey.BuyEquipment, "Хотите купить этот товар за {0} монет?"},
		{StringKey.NotEnoughCoins, "У вас недостаточно монет. Вы можете обменять валюту в магазине и получить бесплатную награду"},
		{StringKey.NotEnoughStars, "Вам нужно выиграть {0} кубков, чтобы отправиться в следующую страну, или уплатить небольшой сбор, чтобы поехать со своей командой"},
		{StringKey.NoRewardedVideoAvailable, "На данный момент наград нет. Попробуйте еще раз позднее"},
		{StringKey.SkipLevel, "Вы можете выиграть этот матч, если мне немного заплатите"},
		{StringKey.CallToActionLockerRoom, "Поздравляем! У вас достаточно монет для покупки нового снаряжения. Хотите пройти в раздевалку?"},
		{StringKey.InsufficientLevelsAndCups, "Вы должны пройти все уровни и выиграть {0} кубков, чтобы перейти в следующую страну"},
		{StringKey.CupObtained, "Получен кубок"},
		{StringKey.Congratulations, "Поздравляем!"},
		{StringKey.UnlockedPerkDescription, "Вы разблокировали {0}"},
		{StringKey.GameCompleted, "Поздравляем! Игра завершена! Продолжайте играть, чтобы получить оставшиеся кубки. Следите за обновлениями: новые уровни появятся в ближайшее время! Спасибо за игру!"},
		{StringKey.HandfulOfCoins, "Пригоршня монет"},
		{StringKey.BagOfCoins, "Мешок монет"},
		{StringKey.BarrelOfCoins, "Бочонок монет"},
		{StringKey.WheelbarrowOfCoins, "Тачка монет"},
		{StringKey.MountainOfCoins, "Гора монет"},
		{StringKey.NoConnectionTitle, "Нет соединения с интернетом"},
		{StringKey.NoConnectionDescription, "Не удается подключиться к хранилищу. Пожалуйста проверьте свои настройки и попробуйте снова."},
		{StringKey.FBShareCaption, "Сможешь ли ты побить мой счет?"},
		{StringKey.FBShareCurrentDescription, "Я заработал {0} очков на уровне {1}."},
		{StringKey.TutorialGraze, "Пасите своих соперников!"},
		{StringKey.TutorialSlideTackle, "Вызывать подкаты"},
		{StringKey.TutorialCombo, "Провести комбинацию"},
		{StringKey.TutorialPerks, "Использовать подпитки"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "Огненный мяч"},
        {StringKey.PerkFreezeTitle, "Парализующий лед"},
        {StringKey.PerkSlowdownTitle, "Медленное движение"},
        {StringKey.PerkMagnetTitle, "Магнитный мяч"},
        {StringKey.PerkFireballDescription, "Вы можете изматывать соперников в течение 7 секунд"},
        {StringKey.PerkFreezeDescription, "Заморозить соперников на их штрафной площадке"},
        {StringKey.PerkSlowdownDescription, "Замедлить действие в течение 10 секунд"},
        {StringKey.PerkMagnetDescription, "Мяч прилипает к вашим бутсам благодаря магнитному полю"},
        {StringKey.PerkEasyComboTitle, "Легкая комбо"},
        {StringKey.PerkEasyComboDescription, "Комбо легче выполнять"},
        {StringKey.RateUs, "Пожалуйста, оцените нас!"},
        {StringKey.RateUsContent, "Ваша обратная связь важна, чтобы продолжать улучшать игру"},
        {StringKey.FeedbackSubject, "Мои отзывы с Golden Goal Soccer"},
        {StringKey.OutOfLivesTitle, "ИЗ ЖИЗНЕЙ!"},
        {StringKey.OutOfLivesContent, "У тебя кончились жизни! Вы можете подождать некоторое время или заплатить арбитру за мгновенное пополнение"},
    };
    #endregion

	#region Korean
	/// <summary>
	/// Korean table. The template slots are positioned for Korean word order, with the {0} slot
	/// ahead of the noun or counter it belongs to. Callers must still pass arguments by index as in
	/// English and must not reorder them for this language.
	/// </summary>
	static Dictionary<StringKey, string> koreanTranslations = new Dictionary<StringKey, string>()
	{
		{StringKey.CauseSlidetackleMission, "슬라이드 태클을 {0}회 하세요"},
		{StringKey.ComboMission, "x{0} 콤보를 하세요"},
		{StringKey.CurrentLevel, "레벨 "},
		{StringKey.FirstPassMission, "공을 패스하세요"},
		{StringKey.LongPassMission, "롱 패스를 {0}회 하세요"},
		{StringKey.GrazeMission, "공을 가지고 {0}명 제치세요"},
		{StringKey.PassesMission, "패스 {0}회 안에 득점하세요"},
		{StringKey.ScoreFromOutsideTheAreaMission, "패널티 구역 밖에서 득점하세요"},
		{StringKey.ScoreMission, "{0}점 득점하세요"},
		{StringKey.PostAndGoalMission, "골대에 닿으면서 득점"},
		{StringKey.TimeMission, "{0}초 이내에 득점"},
		{StringKey.BurnRivalsMission, "수비수 {0}명을 태우세요"},
		{StringKey.BurnGoalkeeperMission, "상대방 골키퍼를 태우세요"},
		{StringKey.BurnRivalsAndGoalkeeper, "수비수 및 골키퍼 {0}명을 태우세요"},
		{StringKey.BreakFrozenGoalkeeper, "얼어있는 골키퍼를 부수세요"},
		{StringKey.SecretPlayMission, "비밀 놀이 찾기"},
		{StringKey.BuyEquipment, "{0}코인으로 이 제품을 구입하시겠습니까?"},
		{StringKey.NotEnoughCoins, "코인이 부족합니다. 스토어에서 통화를 교환하거나 무료로 보상을 받을 수 있습니다."},
		{StringKey.NotEnoughStars, "팀과 함께 다음 국가로 가려면 컵 {0}개를 얻어야 합니다. 또는 소액의 요금을 지불해야 합니다"},
		{StringKey.NoRewardedVideoAvailable, "현재 사용 가능한 보상이 없습니다. 나중에 다시 시도하세요"},
		{StringKey.SkipLevel, "소액의 요금을 결제하시면 이 경기를 이길 수 있습니다"},
		{StringKey.CallToActionLockerRoom, "축하합니다! 새 장비를 구입할 충분한 코인이 있습니다. 락커로 이동하시겠습니까?"},
		{StringKey.InsufficientLevelsAndCups, "다음 국가로 이동하려면 모든 레벨을 완료하고 컵 {0}개를 얻어야 합니다 "},
		{StringKey.CupObtained, "컵 획득"},
		{StringKey.Congratulations, "축하합니다!"},
		{StringKey.UnlockedPerkDescription, "{0}을(를) 잠금 해제했습니다"},
		{StringKey.GameCompleted, "축하합니다! 게임이 끝났습니다!. 게임을 계속해서 남은 컵을 얻으세요. 계속 관심을 가져 주세요: 새로운 레벨이 곧 제공됩니다!. 플레이해주셔서 감사합니다!"},
		{StringKey.HandfulOfCoins, "코인 약간"},
		{StringKey.BagOfCoins, "코인 가방"},
		{StringKey.BarrelOfCoins, "코인 통"},
		{StringKey.WheelbarrowOfCoins, "코인 손수레"},
		{StringKey.MountainOfCoins, "코인 산더미"},
		{StringKey.NoConnectionTitle, "인터넷에 연결되어 있지 않습니다."},
		{StringKey.NoConnectionDescription, "저장소에 연결할 수 없습니다. 설정을 확인한 후 다시 시도하십시오."},
		{StringKey.FBShareCaption, "저를 이길 수 있다고 생각하세요?"},
		{StringKey.FBShareCurrentDescription, "레벨 {1}에서 {0}점을 얻었습니다."},
		{StringKey.TutorialGraze, "수비수를 제치세요!"},
		{StringKey.TutorialSlideTackle, "슬라이드 태클을 시도하세요"},
		{StringKey.TutorialCombo, "콤보를 하세요"},
		{StringKey.TutorialPerks, "파워업을 사용하세요"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "불덩어리"},
        {StringKey.PerkFreezeTitle, "마비시키는 얼음"},
        {StringKey.PerkSlowdownTitle, "느린 동작"},
        {StringKey.PerkMagnetTitle, "볼 자석"},
        {StringKey.PerkFireballDescription, "7초 동안 경쟁자를 태울 수 있습니다"},
        {StringKey.PerkFreezeDescription, "상대방 영역에서 수비수를 얼립니다"},
        {StringKey.PerkSlowdownDescription, "10초 동안 동작을 늦춥니다"},
        {StringKey.PerkMagnetDescription, "자기장 때문에 공이 저절로 축구화에 달라붙습니다"},
        {StringKey.PerkEasyComboTitle, "쉬운 콤보"},
        {StringKey.PerkEasyComboDescription, "콤보는 더 쉽게 수행 할 수 있습니다."},
        {StringKey.RateUs, "우리를 평가 해주세요!"},
        {StringKey.RateUsContent, "게임 개선을 유지하기 위해 의견이 중요합니다."},
        {StringKey.FeedbackSubject, "Golden Goal Soccer의 의견"},
        {StringKey.OutOfLivesTitle, "생명으로 말미암아!"},
        {StringKey.OutOfLivesContent, "너 인생이 끝났어! 당신은 잠시 기다려 보거나 즉석 리필을 위해 중재자에게 돈을 지불 할 수 있습니다"},
    };
    #endregion

    #region Chinese
    /// <summary>
    /// Chinese table, reached only through SystemLanguage.ChineseSimplified. The full-width
    /// punctuation in these strings is plain text to string.Format; only the {0} and {1} slots are
    /// interpreted.
    /// </summary>
    static Dictionary<StringKey, string> chineseTranslations = new Dictionary<StringKey, string>()
    {
		{StringKey.CauseSlidetackleMission, "製造{0}個鏟球"},
		{StringKey.ComboMission, "完成x{0}個連續傳球"},
		{StringKey.CurrentLevel, "關卡 "},
		{StringKey.FirstPassMission, "傳球"},
		{StringKey.LongPassMission, "完成{0}個長傳"},
		{StringKey.GrazeMission, "用球繞過{0}個對方球員"},
		{StringKey.PassesMission, "{0}次傳球後進球"},
		{StringKey.ScoreFromOutsideTheAreaMission, "禁區外進球"},
		{StringKey.ScoreMission, "獲得{0}分"},
		{StringKey.PostAndGoalMission, "擦柱進球"},
		{StringKey.TimeMission, "在小於{0}秒內進球"},
		{StringKey.BurnRivalsMission, "燃燒{0}個對方球員"},
		{StringKey.BurnGoalkeeperMission, "燃燒對方的守門員"},
		{StringKey.BurnRivalsAndGoalkeeper, "燃燒{0}個對方球員和守門員"},
		{StringKey.BreakFrozenGoalkeeper, "解凍凍住的守門員"},
		{StringKey.SecretPlayMission, "找到秘密遊戲"},
		{StringKey.BuyEquipment, "要花{0}金幣購買此商品嗎？"},
		{StringKey.NotEnoughCoins, "沒有足夠的金幣。可在商店兌換貨幣或獲得免費獎勵"},
		{StringKey.NotEnoughStars, "需要贏得{0}個獎盃才能進入下一個國家，或支付一小筆費用與你的球隊一起旅行"},
		{StringKey.NoRewardedVideoAvailable, "目前沒有獎勵。請稍後再試"},
		{StringKey.SkipLevel, "如果給我一點小費，你可以贏得這場比賽"},
		{StringKey.CallToActionLockerRoom, "恭喜！你有足夠的金幣購買新裝備。想去更衣室嗎？"},
		{StringKey.InsufficientLevelsAndCups, "必須完成所有關卡並獲得{0}個獎盃才能進入下一個國家"},
		{StringKey.CupObtained, "已獲得獎盃"},
		{StringKey.Congratulations, "恭喜!"},
		{StringKey.UnlockedPerkDescription, "你已解鎖了 {0}"},
		{StringKey.GameCompleted, "恭喜！遊戲已完成！繼續遊戲贏得剩餘獎杯。敬請關注: 新關卡即將推出！感謝遊戲！"},
		{StringKey.HandfulOfCoins, "少量金幣"},
		{StringKey.BagOfCoins, "一袋金幣"},
		{StringKey.BarrelOfCoins, "一桶金幣"},
		{StringKey.WheelbarrowOfCoins, "一車金幣"},
		{StringKey.MountainOfCoins, "金幣山"},
		{StringKey.NoConnectionTitle, "沒有網絡連接"},
		{StringKey.NoConnectionDescription, "無法連接到商店。 請檢查您的設置，然後再試一次。"},
		{StringKey.FBShareCaption, "你能打敗我的分數嗎？"},
		{StringKey.FBShareCurrentDescription, "我在第{1}關獲得了{0}分。"},
		{StringKey.TutorialGraze, "繞過對方球員！"},
		{StringKey.TutorialSlideTackle, "製造鏟球"},
		{StringKey.TutorialCombo, "連續傳球"},
		{StringKey.TutorialPerks, "使用道具"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "火球"},
        {StringKey.PerkFreezeTitle, "凍冰"},
        {StringKey.PerkSlowdownTitle, "慢動作"},
        {StringKey.PerkMagnetTitle, "足球磁鐵"},
        {StringKey.PerkFireballDescription, "可燃燒對方球員7秒"},
        {StringKey.PerkFreezeDescription, "將對方球員凍在他們的禁區內"},
        {StringKey.PerkSlowdownDescription, "減慢動作10秒"},
        {StringKey.PerkMagnetDescription, "磁場可讓球粘在你的靴子上"},
        {StringKey.PerkEasyComboTitle, "容易组合"},
        {StringKey.PerkEasyComboDescription, "组合更容易执行"},
		{StringKey.RateUs, "请给我们评分"},
		{StringKey.RateUsContent, "您的反馈对于持续改进游戏至关重要"},
		{StringKey.FeedbackSubject, "我对“金球足球”的反馈"},
		{StringKey.OutOfLivesTitle, "不活生生"},
		{StringKey.OutOfLivesContent, "你跑出了生命！ 您可以等待一段时间，或者立即支付仲裁员的时间"},
    };
    #endregion

    #region Japanese
    /// <summary>
    /// Japanese table. The full-width digit in the Fireball perk description is literal text, like
    /// the plain 10 in the slowdown one, and is never substituted.
    /// </summary>
    static Dictionary<StringKey, string> japaneseTranslations = new Dictionary<StringKey, string>()
    {
		{StringKey.CauseSlidetackleMission, "{0}回のスライディングタックルを起こす"},
		{StringKey.ComboMission, "{0} 回のコンボを行う"},
		{StringKey.CurrentLevel, "レベル "},
		{StringKey.FirstPassMission, "ボールをパス"},
		{StringKey.LongPassMission, "{0} 回のロングパスをする"},
		{StringKey.GrazeMission, "{0} 名の相手選手をボールでかすめる"},
		{StringKey.PassesMission, "{0} 回のパスで得点"},
		{StringKey.ScoreFromOutsideTheAreaMission, "エリア外から得点"},
		{StringKey.ScoreMission, "{0} ポイントをゲット"},
		{StringKey.PostAndGoalMission, "ゴールポストに触れて得点"},
		{StringKey.TimeMission, "{0} 秒以内に得点"},
		{StringKey.BurnRivalsMission, "{0} 名の相手選手を焼く"},
		{StringKey.BurnGoalkeeperMission, "相手選手のゴールキーパーを焼く"},
		{StringKey.BurnRivalsAndGoalkeeper, "{0} 名の相手選手とゴールキーパーを焼く"},
		{StringKey.BreakFrozenGoalkeeper, "凍ったゴールキーパーを破壊"},
		{StringKey.SecretPlayMission, "秘密のプレイを見つける"},
		{StringKey.BuyEquipment, "この商品を {0} 枚の硬貨で買いたいですか？"},
		{StringKey.NotEnoughCoins, "十分な硬貨がありません。店で通貨を換金するか、無料褒賞をゲットしてください。"},
		{StringKey.NotEnoughStars, "次の国に行くために {0} 個のカップを獲得するか、あなたのチームと旅行するために少額料金を払う必要があります。"},
		{StringKey.NoRewardedVideoAvailable, "今回は獲得できる褒賞がありません。再度後で試してください"},
		{StringKey.SkipLevel, "少額の料金を払ったら、この試合で勝つことができます"},
		{StringKey.CallToActionLockerRoom, "おめでとうございます！新しい備品を買う十分な硬貨があります。ロッカーに行きたいですか？"},
		{StringKey.InsufficientLevelsAndCups, "次の国に行くには、全レベルを完了して {0} 個のカップを獲得しなければなりません"},
		{StringKey.CupObtained, "獲得カップ"},
		{StringKey.Congratulations, "おめでとうございます!"},
		{StringKey.UnlockedPerkDescription, "{0}を解除しました"},
		{StringKey.GameCompleted, "おめでとう！ゲーム終了！カップをキープするためにプレーを続けよう。乞うご期待：新レベルがもうすぐ登場！プレーを楽しんでくれてありがとう！"},
		{StringKey.HandfulOfCoins, "一握りの硬貨"},
		{StringKey.BagOfCoins, "袋の硬貨"},
		{StringKey.BarrelOfCoins, "樽の硬貨"},
		{StringKey.WheelbarrowOfCoins, "手押し車の硬貨"},
		{StringKey.MountainOfCoins, "山の硬貨"},
		{StringKey.NoConnectionTitle, "インターネット接続なし"},
		{StringKey.NoConnectionDescription, "ストアに接続できません。 設定を確認してもう一度お試しください。"},
		{StringKey.FBShareCaption, "私の点に勝てると思いますか？"},
		{StringKey.FBShareCurrentDescription, "{0} ポイントをレベル {1}で入手しました。"},
		{StringKey.TutorialGraze, "相手選手をかすめよう！"},
		{StringKey.TutorialSlideTackle, "スライディングタックルを起こす"},
		{StringKey.TutorialCombo, "コンボを行う"},
		{StringKey.TutorialPerks, "Powerup を使う"},
		{StringKey.TutorialGrazeDescription, "Shoot the ball grazing your rivals"},
		{StringKey.TutorialSlideTackleDescription, "Wait to pass the ball until the very end"},
		{StringKey.TutorialComboDescription, "Pass the ball as fast as you can"},
        {StringKey.PerkFireballTitle, "火の玉"},
        {StringKey.PerkFreezeTitle, "まひさせる氷"},
        {StringKey.PerkSlowdownTitle, "スローモーション"},
        {StringKey.PerkMagnetTitle, "ボール磁石"},
        {StringKey.PerkFireballDescription, "７秒で相手選手を焼くことができます"},
        {StringKey.PerkFreezeDescription, "相手選手を彼らのエリアでフリーズ"},
        {StringKey.PerkSlowdownDescription, "10秒で動きをスローダウン"},
        {StringKey.PerkMagnetDescription, "磁場のおかげでボールがあなたのブーツにくっつきます"},
        {StringKey.PerkEasyComboTitle, "簡単なコンボ"},
        {StringKey.PerkEasyComboDescription, "コンボは簡単に実行できます"},
        {StringKey.RateUs, "私たちを評価してください！"},
        {StringKey.RateUsContent, "あなたのフィードバックはゲームを改善し続けるために重要です"},
        {StringKey.FeedbackSubject, "ゴールデンゴールサッカーについての私のフィードバック"},
        {StringKey.OutOfLivesTitle, "生命のうち"},
        {StringKey.OutOfLivesContent, "あなたは人生を使い果たします！ あなたはしばらく待ったり、仲裁人に瞬間的な詰め替えを支払うことができます"},
    };
    #endregion
}
