/*
 * Builds a random Spanish-language sentence on each press of the Dodge action and stores it as an
 * ORK game variable. Update handles the press by first calling pickWords, which refills every
 * word-slot field from the fixed word arrays (or from specialNouns for the noun slots). It then
 * rolls one of 22 templates that join those slots, upper-cases the first character and stores the
 * result. The slot fields are the state the two methods share. The templates only read them, so
 * pickWords must run before a template is built, and each picked word carries a trailing space so
 * templates can join slots without separators.
 */
using UnityEngine;

public class Concert_Random_Text_Script : MonoBehaviour
{
    /// <summary>
    /// Optional noun pool set in the Inspector. When it has any entries, all four noun slots and
    /// nounNoSpace are drawn from it alone and the prefix roll is skipped; when it is empty,
    /// nounsArray is used instead.
    /// </summary>
    public string[] specialNouns;


    /// <summary>
    /// Word slots refilled by pickWords on each press and read by the templates in Update. Every
    /// slot except nounNoSpace ends in one space, e.g. verb may hold "cantar ", so verb + noun
    /// gives "cantar fuego " with no added separator.
    /// </summary>
    string know;
    string noun;
    string noun2;
    string noun3;
    string noun4;
    /// <summary>
    /// Same kind of word as noun but without the trailing space, so templates that use it supply
    /// their own spacing or join it straight onto the next text.
    /// </summary>
    string nounNoSpace;
    string verb;
    string verb2;
    string verb3;
    string verb_S;
    string verb_S2;
    string adjective;
    string adjective2;
    string preposition;
    string preposition2;
    string preposition3;
    string conjunction;
    string determiner;
    string determiner2;
    string determiner3;
    string prefix;
    string prefix2;
    string prefix3;
    string pronoun;
    string pronounI_You_They;
    string posPronoun;
    string negative;
    string notNever;
    string adverb;
    string adverb2;
    string endingAddOn;
    /// <summary>
    /// Raw text of the last built template, not yet capitalized; overwritten on every press.
    /// </summary>
    string sentence;
    /// <summary>
    /// The sentence with its first character upper-cased; this is the value stored in the ORK
    /// variable.
    /// </summary>
    string sentenceCapitalized;
    /// <summary>
    /// Template number rolled per press, 1 to 22; each value selects one branch in Update.
    /// </summary>
    int sentenceType;
    /// <summary>
    /// Scratch value for a noun turned into an adjective by appending a suffix; copied into
    /// adjective or adjective2.
    /// </summary>
    string suffixedAdjective;
    /// <summary>
    /// Roll from 0 to 24 made once per adjective slot; only 0 selects the suffixed-noun form.
    /// </summary>
    int adjectiveRandomNumber;
    

    //*******************************

    string[] nounsArray = { "habilidad", "tele", "espuma", "tararear", "guante", "rayo", "mano", "corazón", "cara", "nave", "día", "viento", "aire", "canción", "olor", "duda", "dolor", "arbol", "sol", "show", "problema", "multitud", "crear", "guante", "arma", "lugar", "borde", "río", "circulo", "piso", "némero", "animal", "coma", "meteoro", "bien", "mente", "fuerte", "perro", "tierra", "idea", "radar", "seda", "plato", "ala", "taladro", "cueva", "persona", "espejo", "horno", "esqueleto", "fuente", "engaño", "hechizo", "oceano", "verdad", "producto", "extensión", "insecto", "criatura", "plan", "vida", "bestia", "esperanza", "glandula", "perdición", "temporada", "corrosión", "pasión", "destino", "recipiente", "dolor", "forcejear", "quimico", "diente", "rayo", "espíritu", "sentimiento", "barro", "vacío", "motor", "máquina", "rueda", "gordo", "recuerdo", "vestir", "acto", "ruta", "sonido", "domo", "ser", "tendencia", "parche", "mano", "gusano", "piedra", "color", "cristal", "fuego", "mueble", "muendo", "nervio", "prado", "corazón", "trabjo" };
    /// <summary>
    /// Word pools are sampled uniformly by index, so a word listed more than once is picked
    /// proportionally more often; e.g. "atar" appears three times in this list.
    /// </summary>
    string[] verbsArray = { "derretir", "suspirar", "cambiar", "atravesar", "duchar", "depositar", "robar", "sacrificar", "lamentar", "mirar", "molestar", "usurpar", "atar", "transformar", "robar", "atacar", "direccionar", "sellar", "atar", "rebotar", "orbitar", "manejar", "dirigir", "quemar", "hablar", "deprimir", "taladrar", "convertise", "inentar", "complacer", "lamentar", "acariciar", "exaltar", "destruir", "vengar", "explotar", "engañar", "visitar", "manifesta", "presenciar", "actualizar", "eabarzar", "levitar", "perdonar", "desterrar", "falsificar", "pilotear", "considerar", "entregar", "olvidar", "recordar", "abordar", "castigar", "licuar", "degradar", "cantar", "hidratar", "calmar", "rescatar", "levantar", "extrudir", "desear", "impedir", "retumbar", "sufrir", "texturizar", "chapucear", "bailar", "golpear", "empapar", "trabajar", "cal,ar", "atar", "ráfaga", "digerir", "roca", "rodar", "sostener", "recoger", "exhumar", "rehidratar", "preparar", "purificar", "bailar", "segar", "muestrear", "comprobar" };
    /// <summary>
    /// Feeds only verb_S and verb_S2, while verbsArray feeds verb, verb2 and verb3.
    /// </summary>
    string[] verbs_S_Array = { "aplastar", "derretir", "suspirar", "sacrificar", "atar", "trasnformar", "robar", "atacar", "sellar", "atar", "orbitar", "manejar", "dirigir", "quemar", "deprrimir", "taladrar", "convertirse", "intentar", "complacer", "lamentar", "acariciar", "exaltar", "destruir", "vengar", "explotar", "estirar", "engañar", "rehuir", "manifestar", "witnesse", "actualizar", "abrazar", "levitar", "pedonar", "prohibir", "falsificar", "pilotear", "considerar", "dejar", "olvidar", "recordar", "enfocar", "castigar", "licuar", "degradar", "cantar", "hidratar", "relajarse", "rescatar", "levantar", "extrudir", "desear", "impedir", "rasguear", "sufrir", "texturizar", "estafa", "bailar", "golpear", "remojar", "trabajar", "calmar", "atar", "explotar", "digerir", "roca", "rodar", "sostener", "juntar", "exhumar", "rehidratar", "preparar", "purificar", "bailar", "segar", "probar", "verificar" };
    string[] adjectivesArray = { "pequeño", "grande", "chirriante", "caro", "suave", "pendiente", "silencioso", "saludable", "glorioso", "auténtico", "débil", "sano", "infinidad", "pitious", "atrasada", "aislado", "ligero", "oscuro", "asqueroso", "feo", "inútil", "útil", "usado", "liso", "chasmuscado", "silcioso", "ciego", "inútil", "básico", "evolucionar", "vital", "caído", "mortal", "brillante", "alegre", "solenme", "melancólico", "masivo", "resplandeciente", "deambulante", "gentil", "armado", "sentimental", "correcto", "móvil", "juvenil", "incompleto", "arrogante", "furtivo", "vital", "ofensivo", "intenso", "marchito", "nocivo", "sagrado", "flojo", "mecanizado", "pequeño", "ardiente", "fatal", "escurridizo", "alegre", "adaptable", "jugoso", "televisado", "esférico", "modificado", "aumentado", "noble", "neumático", "tolerable", "psíquico", "operacional", "malo", "noduloso", "cicloide", "prohibido", "vistosa", "fino", "platino", "turgente", "azul", "monocromo", "propagacíon", "mutante", "rotativo", "corpóreo", "horrible", "leve", "marchito", "concreto", "abstracto", "abatido", "ruin", "limpio", "mutable", "esponjoso", "escamoso", "zarchillo", "más grande", "líquido", "sólido", "gaseoso", "histórico", "destruido", "arruinado", "discolorido" };
    string[] prepositionsArray = { "aquí en", "para", "arriba", "abajo", "entre", "cerca", "más allá", "adentro", "gracias por", "fuera de", "a pedar de", "ecima", "en", "junto a", "de", "con", "afuera", "abajo en", "en" };
    string[] adverbsArray = { "lamentablemente", "seguramente", "siempre", "tontamente", "ciertamente", "secamente", "acaloradamente", "finamente", "fuertemente", "visiblemente", "lentamente", "tristemente", "enormemente", "moyormente", "parcialmente", "totalmente", "descaradamente", "completamente", "rapidamente", "temerariamente", "crudamente", "compasivamente ", "delicadamente", "equivocadamente", "venamente", "horriblemente", "maravillosamente", "intencionalmente", "totalmente" };
    string[] conjunctionsArray = { "o", "y", "pero", "aún" };
    /// <summary>
    /// The determiner slots draw from these 18 entries, four of which are "a", so a determiner
    /// comes out as "a " with a chance of 4 in 18.
    /// </summary>
    string[] determinersArray = { "mi", "su", "tu", "nuestro", "ellos", "el", "esto", "eso", "otro", "a", "de uno", "a", "a", "a", "el", "la", "los", "las" };
    string[] possessivePronounsArray = { "vuestro", "nuestro", "su", "de otro", "mío" };
    string[] negativesArray = { "no", "nunca", "negarse", "rehusar" };
    string[] notNeverArray = { "no", "nunca", "contra", "opuesto a" };
    string[] pronounsArray = { "uno", "nadie", "es", "nadie", "alguien", "alguien", "algo", "nada" };
    string[] pronounsI_You_TheyArray = { "yo", "tu", "ellos" };
    string[] numbersArray = { "uno", "dos", "tres", "cuatro", "cinco", "seis", "siete", "ocho", "nueve", "diez", "once", "doce" };
    string[] knowArray = { "sé", "entiendo", "reconozco", "comprendo", "percibo", "noto" };
    /// <summary>
    /// Endings carry their own punctuation, so templates 18 and 19 place one last and append no
    /// period.
    /// </summary>
    string[] endingAddOnArray = { "¿Pero a qué precio?", "¿y quién tiene la culpa?", "ah, pero así son las cosas.", "como predijo el sabio.", "así que ahí está.", "¡y así son las cosas!", "te lo dije", "¿Esta bien?" };
    /// <summary>
    /// Appended directly to a noun with no space between them; the " sin" entry has its own leading
    /// space, so it yields e.g. "sol sin ".
    /// </summary>
    string[] suffixArrayNounToAdjective = { "oide", "oso", "ando", "oso", " sin", "ísimo" };
    /// <summary>
    /// Joined to a noun with a hyphen when the prefix roll succeeds, e.g. "anti" + "-" + "fuego" +
    /// " " gives "anti-fuego ".
    /// </summary>
    string[] prefixArray = { "perdición", "luna", "hidro", "anti", "auto", "bi", "contra", "hemi", "hiper", "hipo", "macro", "mini", "meso", "mono", "multi", "sobre", "para", "super", "quasi", "pos", "semi", "pseudo", "tri", "ultra", "sub", "proto", "in" };
    /// <summary>
    /// Percent threshold for prefixing a generated noun: rolls run 0 to 99 and only 0 to 4 pass, so
    /// the chance is 5 in 100.
    /// </summary>
    int prefixProbability = 5;
    /// <summary>
    /// Holds the latest prefix roll; its starting value is replaced before it is ever compared.
    /// </summary>
    int prefixRandomRoll = 5;

    
    /// <summary>
    /// Runs every frame but does work only on the frame the Dodge action goes down, so holding the
    /// button produces one sentence.
    /// </summary>
    void Update()
    {
        if(MasonInput.GetButtonDown("Dodge"))
        {
            // Slots must be refreshed before a template is built, because the templates only read
            // them; slots a template does not use are simply ignored.
            pickWords();

            // The integer overload excludes the upper bound, so values 1 to 22 come out, one per
            // template, each with an equal chance of 1 in 22.
            sentenceType = Random.Range(1, 23);

            if(sentenceType == 1)
            {
                sentence = preposition + determiner + noun + ", " + determiner2 + adverb + adjective + noun2 + verb_S + determiner3 + noun3 + ".";
            }
            else if (sentenceType == 2)
            {
                sentence = adverb + verb + determiner + noun + preposition + determiner2 + adjective + noun2 + ".";
            }
            else if (sentenceType == 3)
            {
                // Trace: "yo " + "nunca " + "cantar " + "fuego " + "." gives "yo nunca cantar
                // fuego ." before capitalizing; the slots' trailing spaces leave a space before
                // the period.
                sentence = pronounI_You_They + negative + verb + noun + ".";
            }
            else if (sentenceType == 4)
            {
                sentence = determiner + noun + "es " + posPronoun + ", " + conjunction + pronoun + verb_S + determiner2 + adjective + noun2 + ".";
            }
            else if (sentenceType == 5)
            {
                sentence = verb + determiner + noun + ", " + negative + know + determiner2 + noun2 + ".";
            }
            else if (sentenceType == 6)
            {
                // pronounI_You_They appears twice but holds a single pick, so both places repeat
                // the same pronoun; this holds for any slot a template reuses.
                sentence = "Cuando " + pronounI_You_They + verb + preposition + determiner + noun2 + pronounI_You_They + know + noun3 + "tener " + adjective + preposition2 + noun4 + ".";
            }
            else if (sentenceType == 7)
            {
                sentence = verb + determiner + noun + "y " + adverb + verb2 + noun2 + ".";
            }
            else if (sentenceType == 8)
            {
                // The literals "el " and "-- " carry their own trailing spaces to match the slot
                // convention.
                sentence = verb3 + noun3 + preposition + "el " + noun2 + "-- " + preposition2 + determiner + noun + ".";
            }
            else if (sentenceType == 9)
            {
                sentence = adverb + conjunction + adverb2 + ", " + verb + determiner + adjective + noun + ".";
            }
            else if (sentenceType == 10)
            {
                sentence = adverb2 + verb3 + nounNoSpace + "eso " + adverb + verb + noun + ".";
            }
            else if (sentenceType == 11)
            {
                sentence = determiner + noun + "es " + posPronoun + "... " + adverb + ".";
            }
            else if (sentenceType == 12)
            {
                sentence = verb + preposition + determiner + adjective + noun + ", " + preposition2 + determiner2 + adjective2 + noun2 + ".";
            }
            else if (sentenceType == 13)
            {
                // nounNoSpace gets an explicit space here, so it sits before noun like a compound,
                // e.g. "río" + " " + "fuego " gives "río fuego ".
                sentence = preposition + determiner + noun3 + ", " + determiner2 + nounNoSpace + " " + noun + verb_S + determiner3 + noun2 + ".";
            }
            else if (sentenceType == 14)
            {
                sentence = noun + ". " + noun2 + ". " + determiner + adjective + noun3 + ".";
            }
            else if (sentenceType == 15)
            {
                sentence = pronounI_You_They + verb + conjunction + verb2 + ". ";
            }
            else if (sentenceType == 16)
            {
                sentence = preposition + determiner + noun + ", " + determiner2 + noun3 + adverb + verb_S + determiner + noun2 + ". ";
            }
            else if (sentenceType == 17)
            {
                sentence = pronounI_You_They + know + determiner + adjective + noun + "tener " + notNever + determiner2 + adjective2 + noun2 + ". ";
            }
            else if (sentenceType == 18)
            {
                // No closing period is added, because endingAddOn supplies the final punctuation.
                sentence = "como " + adverb + determiner + noun + verb_S + determiner2 + noun2 + ", " + endingAddOn;
            }
            else if (sentenceType == 19)
            {
                sentence = nounNoSpace + " " + negative + verb + determiner + noun2 + ", " + endingAddOn;
            }
            else if (sentenceType == 20)
            {
                // determiner is used twice here, so noun and noun4 get the same determiner.
                sentence = determiner + noun + "hacia " + verb + determiner + noun4 + verb_S + ", " + conjunction + adverb + verb_S2 + determiner2 + noun2 + "de " + noun3 + ".";
            }
            else if (sentenceType == 21)
            {
                sentence = noun3 + adverb + verb_S + determiner + noun + preposition + determiner2 + adjective + noun2 + ".";
            }
            else if (sentenceType == 22)
            {
                // preposition3 is read only by this template.
                sentence = determiner + noun + verb_S + preposition3 + noun2 + ", " + adverb + adjective + ", " + preposition + determiner2 + noun3 + ".";
            }

            // Only the first character changes; e.g. "aquí en la ..." becomes "Aquí en la ...".
            // This needs a non-empty sentence, and every template ends in literal text or
            // endingAddOn.
            sentenceCapitalized = char.ToUpper(sentence[0]) + sentence.Substring(1);
            // Stores the result among ORK's game variables under the key "DialogueSentence",
            // replacing the value from the previous press.
            ORKFramework.ORK.Game.Variables.Set("DialogueSentence", sentenceCapitalized);
        }
    }

    /// <summary>
    /// Fills every slot field with a fresh random pick. Each draw uses Random.Range(0, Length),
    /// whose integer form never returns Length, so the index stays in range for any non-empty
    /// array.
    /// </summary>
    void pickWords()
    {

        //******** NOUNS *********************************************************************************

        endingAddOn = endingAddOnArray[Random.Range(0, endingAddOnArray.Length)];
        // endingAddOn is stored as listed, while know gets the trailing space like the other
        // slots.
        know = knowArray[Random.Range(0, knowArray.Length)] + " ";

        // Without special nouns, each noun slot makes its own prefix roll, so one press can mix
        // prefixed and plain nouns, and two slots can draw the same word.
        if (specialNouns.Length == 0)
        {
            // Roll 0 to 99; below prefixProbability the noun becomes prefix + "-" + noun. For
            // example, roll 3 gives "hidro-río " and roll 42 gives plain "río ".
            prefixRandomRoll = Random.Range(0, 100);
            if (prefixRandomRoll < prefixProbability)
            {
                noun = prefixArray[Random.Range(0, prefixArray.Length)] + "-" + nounsArray[Random.Range(0, nounsArray.Length)] + " ";
            }
            else {
                noun = nounsArray[Random.Range(0, nounsArray.Length)] + " ";
            }

            prefixRandomRoll = Random.Range(0, 100);
            if (prefixRandomRoll < prefixProbability)
            {
                noun2 = prefixArray[Random.Range(0, prefixArray.Length)] + "-" + nounsArray[Random.Range(0, nounsArray.Length)] + " ";
            }
            else {
                noun2 = nounsArray[Random.Range(0, nounsArray.Length)] + " ";
            }

            prefixRandomRoll = Random.Range(0, 100);
            if (prefixRandomRoll < prefixProbability)
            {
                noun3 = prefixArray[Random.Range(0, prefixArray.Length)] + "-" + nounsArray[Random.Range(0, nounsArray.Length)] + " ";
            }
            else {
                noun3 = nounsArray[Random.Range(0, nounsArray.Length)] + " ";
            }

            prefixRandomRoll = Random.Range(0, 100);
            if (prefixRandomRoll < prefixProbability)
            {
                noun4 = prefixArray[Random.Range(0, prefixArray.Length)] + "-" + nounsArray[Random.Range(0, nounsArray.Length)] + " ";
            }
            else {
                noun4 = nounsArray[Random.Range(0, nounsArray.Length)] + " ";
            }

            // nounNoSpace never takes a prefix and gets no trailing space.
            nounNoSpace = nounsArray[Random.Range(0, nounsArray.Length)];
        }
        else
        {
            // Special nouns get the trailing space but no prefix roll.
            noun = specialNouns[Random.Range(0, specialNouns.Length)] + " ";
            noun2 = specialNouns[Random.Range(0, specialNouns.Length)] + " ";
            noun3 = specialNouns[Random.Range(0, specialNouns.Length)] + " ";
            noun4 = specialNouns[Random.Range(0, specialNouns.Length)] + " ";

            nounNoSpace = specialNouns[Random.Range(0, specialNouns.Length)];

        }

        

        //************** VERBS *******************************************************************

        verb = verbsArray[Random.Range(0, verbsArray.Length)] + " ";
        verb2 = verbsArray[Random.Range(0, verbsArray.Length)] + " ";
        verb3 = verbsArray[Random.Range(0, verbsArray.Length)] + " ";
        verb_S = verbs_S_Array[Random.Range(0, verbs_S_Array.Length)] + " ";
        verb_S2 = verbs_S_Array[Random.Range(0, verbs_S_Array.Length)] + " ";

        //************** ADJECTIVES *******************************************************************

        adjectiveRandomNumber = Random.Range(0, 25);
        // Rolls 1 to 24 (24 of 25 values, 96%) take a listed adjective; only 0 (4%) builds one
        // from a noun plus a suffix, e.g. "sol" + "oso" + " " gives "soloso ".
        if (adjectiveRandomNumber >= 1)
        {
            adjective = adjectivesArray[Random.Range(0, adjectivesArray.Length)] + " ";
        }
        else
        {
            suffixedAdjective = nounsArray[Random.Range(0, nounsArray.Length)] + suffixArrayNounToAdjective[Random.Range(0, suffixArrayNounToAdjective.Length)] + " ";
            adjective = suffixedAdjective;
        }


        // adjective2 makes its own independent roll, so the two adjective slots can differ in
        // form.
        adjectiveRandomNumber = Random.Range(0, 25);
        if (adjectiveRandomNumber >= 1)
        {
            adjective2 = adjectivesArray[Random.Range(0, adjectivesArray.Length)] + " ";
        }
        else
        {
            suffixedAdjective = nounsArray[Random.Range(0, nounsArray.Length)] + suffixArrayNounToAdjective[Random.Range(0, suffixArrayNounToAdjective.Length)] + " ";
            adjective2 = suffixedAdjective;
        }

        //************** SOME CONNECTORS *********************************************************************

        preposition = prepositionsArray[Random.Range(0, prepositionsArray.Length)] + " ";
        preposition2 = prepositionsArray[Random.Range(0, prepositionsArray.Length)] + " ";
        preposition3 = prepositionsArray[Random.Range(0, prepositionsArray.Length)] + " ";
        conjunction = conjunctionsArray[Random.Range(0, conjunctionsArray.Length)] + " ";

        //************** MODIFIERS ***************************************************************************

        adverb = adverbsArray[Random.Range(0, adverbsArray.Length)] + " ";
        adverb2 = adverbsArray[Random.Range(0, adverbsArray.Length)] + " ";
        // The three determiners are separate draws, so they may match or differ.
        determiner = determinersArray[Random.Range(0, determinersArray.Length)] + " ";
        determiner2 = determinersArray[Random.Range(0, determinersArray.Length)] + " ";
        determiner3 = determinersArray[Random.Range(0, determinersArray.Length)] + " ";

        //************** SUBSTANTIVES ********************************************************************

        pronoun = pronounsArray[Random.Range(0, pronounsArray.Length)] + " ";
        pronounI_You_They = pronounsI_You_TheyArray[Random.Range(0, pronounsI_You_TheyArray.Length)] + " ";
        posPronoun = possessivePronounsArray[Random.Range(0, possessivePronounsArray.Length)] + " ";
        negative = negativesArray[Random.Range(0, negativesArray.Length)] + " ";
        notNever = notNeverArray[Random.Range(0, notNeverArray.Length)] + " ";
    }
}
