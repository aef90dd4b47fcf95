/*
 * Holds the shared state, scene references and four-language string tables for a fall clearance
 * calculator, and computes the lanyard and self-retracting-lifeline results shown on screen.
 * Slider fractions in lanyardheight, lanyardlength, srlheight and srlradius are mapped to feet by
 * LowHighInt. The two calculations combine those feet with work-type and fall-arrest-distance
 * tables, and the formatting helpers turn feet into ft or m text using region and metric.
 * CalculateLanyard and CalculateSRL both write fallclearance, recommended and bigwarning, and
 * CalculateLanyard reads the previously stored fallclearance to cap the connection height, so the
 * order of calls affects results. Screen switching toggles GameObjects, persists choices in
 * PlayerPrefs and reports screen hits to Google Analytics.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Public fields are serialized by Unity, so the GameObject, Text, Outline, Image and Toggle
/// references are expected to be assigned in the scene; the calculation and screen methods
/// dereference them without checking for null.
/// </summary>
public class Global : Singleton<Global> {


	public  GameObject canvas;
	
	public GameObject man;
	
	public GameObject rope;
	public RopeScript ropescript;
	public UltimateRope ur;
	
	public GameObject ibeamtop;
	public GameObject ibeambottom;
	
	
	/// <summary>
	/// Result boxes for the two modes; each calculation shows or hides its own box and colours its
	/// value text and outline green or red.
	/// </summary>
	public GameObject fallclearancebox;
	public Outline fallclearanceboxoutline;
	public Text fallclearancevalue;
	public GameObject srlfallclearancebox;
	public Outline srlfallclearanceboxoutline;
	public Text srlfallclearancevalue;
	
	/// <summary>
	/// The two result rows. While falling they show D-ring height and safety factor for a lanyard,
	/// or swing fall and safety factor for an SRL; when idle they are emptied.
	/// </summary>
	public Text label1;
	public Text label2;
	public Text value1;
	public Text value2;
	
	/// <summary>
	/// Parts of the note box: title, outline, body text and two icons. The circle icon marks a
	/// recommended or idle state and the warning icon a non-recommended one, and the calculations
	/// switch between them.
	/// </summary>
	public Text warningtitle;
	public Outline warningboxoutline;
	public GameObject circleicon;
	public Image circleiconcolor;
	public GameObject warningicon;
	public Text warning;
	
	/// <summary>
	/// Recommended-only toggles; when on, the clearance box is hidden for any configuration that is
	/// not recommended.
	/// </summary>
	public Toggle lanyardreco;
	public Toggle srlreco;
	
	public GameObject collagebackground;
	
	/// <summary>
	/// Index of the active entry in screens, set by switchscreen; 4 is the calculator screen.
	/// </summary>
	public int screen = 0;
	
	/// <summary>
	/// 0 selects lanyard and 1 selects SRL; indexes subscreens and calctypelabel and decides which
	/// calculation may rewrite the shared labels and warning box.
	/// </summary>
	public int calctype = 0;
	
	/// <summary>
	/// lanyardstep and srlstep mirror the values that SetLanyardStep and SetSRLStep store in
	/// PlayerPrefs.
	/// </summary>
	public int lanyardstep = 0;
	public int lanyardcurrentstep = 0;
	
	public int srlstep = 0;
	public int srlcurrentstep= 0;
	
	/// <summary>
	/// Nonzero switches feetormeters and inchesorcm to metric units; the slider and warning
	/// formatters choose units by region instead.
	/// </summary>
	public int metric = 0;
	
	/// <summary>
	/// Column index into every four-entry string table, in the order of regionlabel: 0 English in
	/// feet, 1 English metric, 2 French, 3 Spanish. Values above 1 also swap the decimal and group
	/// separators in formatted numbers.
	/// </summary>
	public int region = 0;
	
	/// <summary>
	/// True while the fall animation is shown; it gates the result rows and clearance boxes, and
	/// Reset clears it.
	/// </summary>
	public bool falling = false;
	
	/// <summary>
	/// Slider fractions, expected in 0..1, that LowHighInt maps onto the static feet ranges below;
	/// srlfad is an index into srlfadvalues.
	/// </summary>
	public double lanyardlength = 0;
	public double lanyardheight = 0;
	public double srlradius = 0;
	public int srlfad = 0;

	/// <summary>
	/// Outputs in feet. fallclearance is written by both calculations and read back by
	/// LanyardSliderHeight as a cap; swingfall and linelength come from CalculateSRL.
	/// </summary>
	public double fallclearance = 0;
	public double swingfall = 0;
	public double linelength = 0;
	
	/// <summary>
	/// Index 0..2 into the worktype tables (standing, leaning/kneeling, belly); CalculateSRL
	/// returns early when it is negative.
	/// </summary>
	public int worktype = 0;
	
	public float lastvel = 0;
	
	public float minstretch = 0.98f;
	public float maxstretch = 0.95f;
	
	public float minstretchsrl = 0.93f;
	public float maxstretchsrl = 0.93f;
	
	public float retina = 1f;
	
	Color redback = new Color(1f, 0f, 0f, 0.5f);
	Color yellowback = new Color(1f, 1f, 0f, 0.5f);
	
	Color clear = new Color(1f, 0f, 0f, 0f);
	
	public Color millerblue =  	new Color32(11, 59, 97, 255);
	public Color millerlightgrey = new Color32(255, 255, 255, 255);
	public Color millergrey = 	new Color32(128, 128, 128, 255);
	public Color millermediumgrey = new Color32(96, 96, 96, 255);
	public Color millerdarkgrey = 	new Color32(48, 48, 48, 255);
	public Color millergreen = 	new Color32(141, 198, 63, 255);
	public Color millerwhite = 	new Color32(255, 255, 255, 255);
	public Color millerwhite160 = 	new Color32(255, 255, 255, 160);
	public Color millerblack = 	new Color32(0, 0, 0, 255);
	public Color millerred = 	new Color32(192, 0, 0, 255);
	public Color millertoggledisabled = 	new Color32(255, 255, 255, 32);
	public Color millercircledisabled = 	new Color32(255, 255, 255, 16);
	
	/// <summary>
	/// Set by either calculation and true only when none of its warning conditions fired; it drives
	/// the green or red colouring and the recommended-only toggles.
	/// </summary>
	public bool recommended = false;
	
	public bool legalaccepted = false;
	
	/// <summary>
	/// switchscreen and switchsubscreen activate one slot by index and deactivate the rest, so
	/// every slot must be assigned.
	/// </summary>
	public GameObject[] screens = new GameObject[5];
	public GameObject[] subscreens = new GameObject[2];
	
	/// <summary>
	/// Rows follow the screens indices and columns the region order; switchscreen sends column 0 of
	/// a row as the analytics screen name for every screen except 4.
	/// </summary>
	public string[,] screennames = new string[,] { { "Quadavex Fall Clearance Calculator", "Quadavex Fall Clearance Calculator", "Calculateur de zone de dégagement", "Calculador de Distancia de Caída Segura" },
												  { 
		"Select Language", "Select Language", "Sélectionnez la langue", "Selecciona Idioma de La"},
												  { "Disclaimer", "Disclaimer", "Avis de non-responsabilité", "Cláusula de Exención de Responsabilidad"},
											  { "Calculation Type", "Calculation Type", "Type de calcul", "Tipo de Cálculo"},											  
											  	{"Fall Clearance Calculator", "Fall Clearance Calculator", "Calculateur de zone de dégagement ", "Calculador de Distancia de Caída Segura"}
	};
	
	public string[] optionnames = new string[] { 
		
		
		"Options & Services", "Options & Services", "Options et services","Opciones y Servicios"};

	public string[] settingnames = new string[] { 
		
		
		"Information", "Information", "Informations","Información"};
	
	public string[] selectregion = new string[] { 
		
		"Select Language",             "Select Language","Sélectionnez la langue","Selecciona Idioma de La"
	};
	
	public string[] lanyard = new string[] { 
		
		
		"Lanyard", "Lanyard", "Longe", "Amarres o Eslingas Anticaídas"};
	
	public string[] srl = new string[] { 
		
		
		"SRL", "SRL", "CSAR", "CSA"};
	
	public string[] selfretractinglifeline = new string[] { 
		
		
		"Self Retracting Lifeline", "Self Retracting Lifeline","Cordage de sécurité autorétractable","Retractiles (CSA)"};
	
	/// <summary>
	/// Indexed by calctype, not by region; used as the analytics screen name for the calculator
	/// screen.
	/// </summary>
	public string[] calctypelabel = new string[] { "Lanyard", "SRL"};
	
	public string[] contactdetails = new string[] { 
		
		
		"Contact Details", "Contact Details", "Détails de contact", "Detalles de Contacto"};
	
	public string[] technicalservice = new string[] { 
		
		
		"Technical Service", "Technical Service", "Service technique", "Servicio Técnico"};
	
	public string[] termsconditions = new string[] { 
		
		
		"Terms & Conditions", "Terms & Conditions", "Conditions générales de vente", "Términos y Condiciones"};
	
	public string[] privacy = new string[] { 
		
		
		"Privacy Statement", "Privacy Statement", "Déclaration de confidentialité", "Declaración De Privacidad"};
	
	public string[] privacyurl = new string[] { 
		
		
		"http://honeywell.example/privacy/pages/en.aspx", "http://honeywell.example/privacy/pages/en.aspx", "http://honeywell.example/privacy/pages/frca.aspx", "http://honeywell.example/privacy/pages/es.aspx" 
		


		
	};

	
	public string[] legaldisclaimer = new string[] { "Honeywell Safety Products will not be liable for any damages from your use of this fall clearance calculator. This limitation of liability applies even if Honeywell Safety Products has been expressly advised of the potential loss.\n\nHoneywell never recommends connecting a lanyard at your feet, unless using a shock absorber designed for such an application, such as the Quadavex MAX Pack.  This calculator does not provide fall clearance for non-overhead applications at this time.\n\nThis calculator can only make fall clearance recommendations for SRLs mounted overhead.",  "Honeywell Safety Products will not be liable for any damages from your use of this fall clearance calculator. This limitation of liability applies even if Honeywell Safety Products has been expressly advised of the potential loss.\n\nHoneywell never recommends connecting a lanyard at your feet, unless using a shock absorber designed for such an application, such as the Quadavex MAX Pack.  This calculator does not provide fall clearance for non-overhead applications at this time.\n\nThis calculator can only make fall clearance recommendations for SRLs mounted overhead.", "Honeywell Safety Products ne peut pas être tenue responsable des dommages découlant de votre utilisation de ce calculateur de zone de dégagement. Cette limitation de responsabilité s’applique même si Honeywell Safety Products a été expressément informée d'une perte possible.\n\nHoneywell ne recommande jamais de raccorder une longe à vos pieds, à moins d’utiliser un amortisseur conçu pour une telle application, telles que le MAX Pack de Quadavex. À ce moment-ci, ce calculateur n’offre pas de marge de chute libre pour les applications qui ne sont pas au-dessus de la tête.\n\nCe calculateur peut seulement faire des recommandations de zone de dégagement pour les cordage de sécurité autorétractables (CSAR) montés au-dessus de la tête.",
		"Honeywell Safety Products no será responsable de ningún daño que pueda resultar del uso de esta aplicación para el cálculo de la distancia de caída segura. Esta limitación de responsabilidad se aplica incluso si se ha informado expresamente a Honeywell Safety Products sobre la posible pérdida.\n\nHoneywell no recomienda conectar un Amarre a los pies, a menos que se utilice un amortiguador de impacto diseñado para ese uso, como el MAX Pack de Quadavex. Esta calculadora, por el momento, no proporciona distancia de caída segura para usos que no estén encima de la altura de la cabeza.\n\nEsta calculadora solo puede hacer recomendaciones de distancia de caída segura para Retráctiles montados por encima de la altura de la cabeza." };
	
	public string[] acceptlabel = new string[] { "Yes, I Accept",  "Yes, I Accept", "Oui, j’accepte","Acepto"};
	public string[] rejectlabel = new string[] { "No, I Reject",  "No, I Reject", "Non, je renonce","No Acepto"};
	public string[] calculatelabel = new string[]{ "Calculate", "Calculate", "Calculer", "Calcular"};
	public string[] emaillabel = new string[] { "Email", "Email", "Courriel", "Email"};
	public string[] resetlabel = new string[] { "Reset", "Reset", "Recommencer", "Reajustar" };
	
	
	public string[] pleasenotelabel = new string[] { "PLEASE NOTE", "PLEASE NOTE", "VEUILLEZ NOTER", "TENGA EN CUENTA"};
	public string[] warninglabel = new string[] { "WARNING", "WARNING", "AVERTISSEMENT", "ADVERTENCIA"};
	public string[] recommendedlabel = new string[] { "Recommended Only",  "Recommended Only", "Recommandées uniquement", "Aplicaciones Recomendadas"};
	/// <summary>
	/// Imperial labels are in inches and the others in centimetres; fadlabel1 to fadlabel4 show the
	/// four srlfadvalues, converted where metric (24 in is about 61 cm).
	/// </summary>
	public string[] fadlabel = new string[] {"Max. Fall Arrest Distance (in):", "Max. Fall Arrest Distance (cm):", "Distance maximale d'arrêt de chute (cm):", "Distancia de Desaceleración (cm):"  };
	public string[] fadlabel1 = new string[] {"24", "61", 	"61", "61"  };
	public string[] fadlabel2 = new string[] { "39", "99", "99",  "99"  };
	public string[] fadlabel3 = new string[] { "54", "137", "137", "137"  };
	public string[] fadlabel4 = new string[] { "42", "107",  "107", "107"  };

	public string[] worktypelabel = new string[] {"Work Type:", "Work Type:", "Type de travail:", "Tipo de Trabajo:" };
	public string[] worktypelabel1 = new string[] { "Standing",  "Standing", "Debout", "De Pie"  };
	public string[] worktypelabel2 = new string[] { "Leaning/\nKneeling", "Leaning/\nKneeling", "Penché/\nà genoux",  "Inclinado/\nde Rodillas"  };
	public string[] worktypelabel3 = new string[] { "Belly",  "Belly", "À plat ventre", "Recostado\nBoca Abajo"  };
	
	public string[] workradiuslabel = new string[] {"Work Radius:", "Work Radius:", "Rayon d'action:", "Radio de Trabajo:" };
	public string[] connectionheightlabel = new string[] { "Connection Height:", "Connection Height:", "Hauteur de raccordement:", "Altura de Conexión:" };
	
	
	public string[] fadlanyardlabel = new string[] { "Maximum Elongation/\nDeceleration Length:", "Maximum Elongation/\nDeceleration Length:", "Allongement maximal/\ndistance de décélération:", "Longitud Máxima\ndel Amortiguador:" };
	
	/// <summary>
	/// Display forms of lanyardfadvalues, 42 and 48 inches, with their centimetre equivalents.
	/// </summary>
	public string[] fadlanyardlabel1 = new string[] { "42-inches", "107cm", "107cm", "107cm"  };
	public string[] fadlanyardlabel2 = new string[] { "48-inches",  "122cm", "122cm", "122cm"  };

 	public string[] lanyardlengthlabel = new string[] { "Lanyard Length:", "Lanyard Length:", "Longueur de longe:", "Longitud Máxima del amarre con amortiguador de impacto:" };
	public string[] dringheightlabel = new string[] { "Height to Back D-Ring:", "Height to Back D-Ring:", "Hauteur de l’anneau d'amarrage:", "Altura hasta la argolla 'D' posterior:" };

	
	public string[] swingfalllabel = new string[] { "Swing Fall:", "Swing Fall:", "Chute pendulaire:", "Caídas Columpiadas:" };
	public string[] safetyfactorlabel = new string[] { "Safety Factor:", "Safety Factor:", "Facteur de sécurité:", "Factor de Seguridad:" };
	public string[] fallclearancelabel = new string[] { "Required Fall Clearance:",  "Required Fall Clearance:", "Zone de dégagement:",  "Distancia Necesario de Caída Segura:" };
	
	public string[] notfallingwarning = new string[] { "Honeywell Safety Products generally recommends the use of lanyards where the free fall will be less than six-feet.\n\nAnimations are for reference only and are not intended to represent an actual fall.",  "Honeywell Safety Products generally recommends the use of lanyards where the free fall will be less than 1.8 m.\n\nAnimations are for reference only and are not intended to represent an actual fall.", "Honeywell Safety Products recommande généralement l'utilisation d'une longe là où la chute sera inférieure à 1,8 m.\n\nLes animations ne sont fournies qu'à titre indicatif et ne représentent pas une chute réelle.", "Honeywell Safety Products recomienda el uso de amarres Anticaídas en los casos en que la caída libre resulte igual ó menor de 1,8 m (6 ft).\n\nLas animaciones son sólo de referencia y no pretenden representar una caída real."};
	

	public string[] srlnotfallingwarning = new string[] { 
		"Honeywell Safety Products advises the use of SRLs within the shaded area.\n\nAnimations are for reference only and are not intended to represent an actual fall.",  
		"Honeywell Safety Products advises the use of SRLs within the shaded area.\n\nAnimations are for reference only and are not intended to represent an actual fall.", "Honeywell Safety Products recommande l’utilisation des CSAR à l’intérieur de la zone ombrée.\n\nLes animations sont à titre indicatif et ne sont pas censés représenter une chute réelle.", 
		"Honeywell Safety Products aconseja la utilización de Retráctil dentro del área sombreada.\n\nLas animaciones son sólo de referencia y no pretenden representar una caída real."
	};
		
	/// <summary>
	/// 30 degrees in radians (pi/6), the line-angle limit in CalculateSRL; the two values after it
	/// are the feet-to-metres and inches-to-centimetres factors.
	/// </summary>
	public double deg30 = 0.523598776;
	public double fttom = 0.3048;
	public double intocm = 2.54;
	
	public string[] regionlabel = new string[] { "English", "English-Metric", "French", "Spanish"  };
	
	/// <summary>
	/// Default SRL connection-height fraction. In region 0 it maps to 6 + 0.05 × 93 = 10.65 ft,
	/// which rounds to 11.
	/// </summary>
	public double srlheight = 0.05;
	
	/// <summary>
	/// Slider ranges in feet, shared statically: lanyard connection height 6 to 16, SRL connection
	/// height 6 to 99, lanyard length 3 to 12.
	/// </summary>
	public static float LanyardLowHeight = 6;
	public static float LanyardHighHeight = 16;
	
	public static float SRLLowHeight = 6;
	public static float SRLHighHeight = 99;
	
	public static float LanyardLowLength = 3;
	public static float LanyardHighLength = 12;
	
	
	/// <summary>
	/// Index into lanyardfadvalues; the default 1 selects 48 inches.
	/// </summary>
	public int lanyardfad = 1;

	/// <summary>
	/// Maximum fall arrest distances in inches; the clearance formulas divide them by 12 to get
	/// feet.
	/// </summary>
	public double[] srlfadvalues = 			new double[]{24, 39, 54, 42};
	public double[] lanyardfadvalues = 		new double[]{42, 48};
	/// <summary>
	/// D-ring height above the platform in feet for each work type (5, 3, 1.5); CalculateSRL
	/// subtracts it from the connection height to get the vertical line run.
	/// </summary>
	public double[] worktypedring = 		new double[]{ 5, 3, 1.5  };
	/// <summary>
	/// Feet added to the SRL fall clearance for each work type, and also subtracted from the
	/// minimum connection height.
	/// </summary>
	public double[] worktypeadustment = 	new double[]{ 0, 3, 5  };
	public double[] worktypeposadustment = 	new double[]{ 3, 1.15f, 0.43f  };
	public double[] worktypehorzadustment = new double[]{ -0.5, 0.97f, 2  };
	
	/// <summary>
	/// Rows follow worktype and columns follow region.
	/// </summary>
	public string[,] worktypedesc = new string[,] {{"Standing Work Type", "Standing Work Type", "Type de travail debout", "Tipo de Trabajo De Pie" },  
												   { "Leaning/Kneeling Work Type", "Leaning/Kneeling Work Type", "Type de travail penché/à genoux", "Tipo de Trabajo Inclinado/de Rodillas" },  
												   {"Belly Work Type", "Belly Work Type", "Type de travail à plat ventre", "Tipo de Trabajo Boca Abajo" }};
	
	public string[] worktypetitle = new string[] { "Work Type", "Work Type", "Type de travail", "Tipo de Trabajo" };
	
	public string[,] worktypeoptions = new string[,] {{"Standing", "Standing", "Debout",  "De Pie"},  
													  {"Leaning/Kneeling", "Leaning/Kneeling", "Penché/à genoux", "Inclinado/de Rodillas" },  
													  {"Belly",  "Belly", "À plat ventre", "Boca Abajo"}};
	
	public bool nofad = true;
								
	/// <summary>
	/// Upper end of the SRL work-radius slider in feet; RadiusLowLength, declared at the end of the
	/// class, is the lower end.
	/// </summary>
	public static float RadiusHighLength = 30;
	
	public string[] lanyardpagetitle = new string[] { "Lanyard Fall Clearance Calculator", "Lanyard Fall Clearance Calculator", "Calculateur de zone de dégagement  avec longe", "Calculador de Distancia de Caída Segura del amarre o eslinga de anticaída con amortiguador de impacto" };
	
	public string[] lanyardt1 = new string[] { "Lanyard Fall Clearance", "Lanyard Fall Clearance", "Zone de dégagement avec longe", "Distancia de Caída Segura de la eslinga anticaída o amarre con amortiguador de impacto" };

	public string[] lanyardt2 = new string[] { "Honeywell Safety Products generally recommends the use of lanyards where the free fall will be less than six-feet.", "Honeywell Safety Products generally recommends the use of lanyards where the free fall will be less than 1.8 m.", "Honeywell Safety Products recommande généralement l'utilisation de longes où la chute libre sera inférieure à 1,8 m.", "Honeywell Safety Products por lo general recomienda el uso de cuerdas salvavidas en los casos en que la caída libre será de menos de 1,8 m." };
	
	public string[] lanyardwarn1 = new string[] { "CAUTION: Honeywell never recommends connecting a lanyard at your feet, unless using a shock absorber designed for such an application, such as the Quadavex MAX Pack. This calculator does not provide fall clearance for non-overhead applications at this time.", "CAUTION: Honeywell never recommends connecting a lanyard at your feet, unless using a shock absorber designed for such an application, such as the Quadavex MAX Pack. This calculator does not provide fall clearance for non-overhead applications at this time.", "MISE EN GARDE: Honeywell ne recommande jamais de raccorder une longe à vos pieds, à moins d'utiliser un amortisseur conçu pour une telle application, comme le MAX Pack de Quadavex. Pour le moment, ce calculateur n'offre pas de zone de dégagement pour les applications qui ne sont pas au-dessus de la tête.", "PRECAUCIÓN: Honeywell NO recomienda conectar un Amarre Anticaídas a la altura de los pies del trabajador, a menos que se utilice un amortiguador de impacto diseñado para este uso (12 ft FF) , como el Quadavex Softstop MAX Pack . Este calculador, por el momento, no proporciona Distancias de Caída Seguras para estos casos." };
	
	public string[] lanyardwarn2 = new string[] { "This configuration is Generally Recommended. The potential free fall is less than six-feet, minimizing impact forces. If other hazards exist, more precautions may need to be taken.", "This configuration is Generally Recommended. The potential free fall is less than 1.8 m, minimizing impact forces. If other hazards exist, more precautions may need to be taken.", "Cette configuration est généralement recommandée. La chute libre potentielle est inférieure à 1,8 m, minimisant ainsi les forces de l'impact. Si d'autres risques existent, des précautions supplémentaires doivent être prises.", "Por lo general, se recomienda esta configuración. La caída libre posible es menor ó igual de 1,8 m (6 ft), lo que minimiza las fuerzas de impacto. Si existen otros peligros, es posible que haya que tomar mayores precauciones."};
	
	public string[] contact1 = new string[] { "For more information, contact Honeywell Technical Service 800-555-0100 (press 4).", "For more information, contact Honeywell Technical Service 800-555-0100 (press 4).", "Pour de plus amples renseignements, communiquez avec le service technique de Honeywell au 800-555-0100 (appuyez sur le 4).", "Para obtener más información, llame al Servicio Técnico de Honeywell al 800-555-0100 (opción 4)."};
	public string[] contact2 = new string[] { " Honeywell Safety Products", " Honeywell Safety Products", " Honeywell Safety Products", " Honeywell Safety Products"};
	
	public string[] reco1 = new string[] { "Recommendations", "Recommendations","Recommandations","Recomendaciones"};
	
	public string[] srlpagetitle = new string[] { "SRL Fall Clearance Calculator", "SRL Fall Clearance Calculator", "Calculateur de zone de dégagement pour un CSAR", "Calcule la Distancia de Caída Segura para Retractiles (CSA)" };
	public string[] srlt1 = new string[] { "SRL Fall Clearance", "SRL Fall Clearance", "Zone de dégagement pour un CSAR", "Distancia de Caída Segura con un Retráctil" };
	public string[] srlt2 = new string[] { "Honeywell Safety Products advises the use of SRLs within the GREEN area.", "Honeywell Safety Products advises the use of SRLs within the GREEN area.", "Honeywell Safety Products recommande l'utilisation des CSAR à l'intérieur de la zone VERTE.", "Honeywell Safety Products recomienda la utilización de Retráctil dentro del área VERDE."};
	
	/// <summary>
	/// srlwarn1 to srlwarn3 correspond to the three CalculateSRL checks: line angle over deg30,
	/// radius over 12 ft, and connection height below the work-type minimum. srlwarn0 is used only
	/// when none of them fire.
	/// </summary>
	public string[] srlwarn1 = new string[] {"WARNING: This Configuration has a line angle GREATER THAN 30° and must be approved for NON-VERTICAL usage by a qualified person.  Increase Connection Height or decrease Work Radius, if possible.", "WARNING: This Configuration has a line angle GREATER THAN 30° and must be approved for NON-VERTICAL usage by a qualified person.  Increase Connection Height or decrease Work Radius, if possible.", "AVERTISSEMENT: Cette configuration présente une ligne d'inclinaison SUPÉRIEURE À DEGRÉS 30° et doit être approuvée pour une utilisation NON-VERTICALE par une personne qualifiée. Si possible, augmentez la hauteur de raccordement ou diminuez le rayon d'action.", "ADVERTENCIA: Esta configuración tiene un ángulo de línea MAYOR DE 30° y debe ser aprobado para uso NO VERTICAL por una PERSONA CALIFICADA. Aumente la Altura de conexión o disminuya el Radio de Trabajo."};
	public string[] srlwarn2 = new string[] {"WARNING: This configuration has a Work Radius GREATER THAN 12-FEET and must be approved by a qualified person.  Excess SWING FALL and IMPACT FORCES may be created.  Decrease Work Radius, if possible.", "WARNING: This configuration has a Work Radius GREATER THAN 3.66 m and must be approved by a qualified person.  Excess SWING FALL and IMPACT FORCES may be created.  Decrease Work Radius, if possible.", "AVERTISSEMENT : Cette configuration présente une ligne d'inclinaison SUPÉRIEURE À 3,66 m et doit être approuvée par une personne qualifiée. Une CHUTE LIBRE AVEC BALANCEMENT excessive et des FORCES D'IMPACT excessifs peuvent se produire. Si possible, réduisez le rayon d'actionn.", "ADVERTENCIA: Esta configuración tiene un radio de trabajo MAYOR DE 3,66 m debe ser aprobado por una persona capacitada. Es posible que se produzcan FUERZAS DE IMPACTO y CAÍDAS COLUMPIADAS en exceso. De ser posible, disminuya el Radio de Trabajo."};
	public string[] srlwarn3 = new string[] {"WARNING: This calculator can only make fall clearance recommendations for SRLs mounted overhead. SRLs connected less than 5-feet above the worker's D-Ring or 10-feet above the work platform must be used with specific precautions for NON-VERTICAL usage. Increase Connection Height, if possible.", "WARNING: This calculator can only make fall clearance recommendations for SRLs mounted overhead. SRLs connected less than 1.5m above the worker's D-Ring or 3.0m above the work platform must be used with specific precautions for NON-VERTICAL usage. Increase Connection Height, if possible.", "AVERTISSEMENT : Ce calculateur ne peut faire que des recommandations de zone de dégagement pour les cordage de sécurité autorétractables (CSAR) montés au-dessus de la tête. Des CSA connectés à moins de 1,5 m au-dessus de l'anneau d'amarrage de l'ouvrier ou de 3,0m au-dessus de la plate-forme de travail doivent être utilisés avec des précautions particulières pour l'utilisation NON-VERTICALE. Si possible, augmentez la Hauteur de Raccordement.", "ADVERTENCIA: Este calculador solo puede hacer recomendaciones de distancia de caída segura para retráctiles montados por encima de la altura de la cabeza. Los retráctiles que se conecten a menos de 1,5 m por encima de la argolla 'D' del trabajador ó a 3,0m por encima de la plataforma de trabajo deben utilizarse tomando precauciones específicas para el uso NO VERTICAL. De ser posible, aumente la Altura de Conexión." };
	public string[] srlwarn0 = new string[] { "This configuration is Generally Recommended.  The Work Radius is 12-feet or less, minimizing swing fall impact potential and the line angle will stay within 30° from vertical, minimizing locking distance.  If other hazards exist, more precautions may need to be taken.","This configuration is Generally Recommended.  The Work Radius is 3.66 m or less, minimizing swing fall impact potential and the line angle will stay within 30° from vertical, minimizing locking distance.  If other hazards exist, more precautions may need to be taken.", "Cette configuration est généralement recommandée. Le rayon de travail est de 3,66 m ou moins, minimisant l'impact potentiel d'une chute avec balancement et la ligne d'inclinaison demeurera à moins de 30° degrés de la verticale, minimisant ainsi la distance de verrouillage. Si d'autres risques existent, des précautions supplémentaires doivent être prises.", "Por lo general, se recomienda esta configuración. El radio de trabajo es de 3,66 m o menor, lo que minimiza la posibilidad de impacto por efecto péndulo, y el ángulo de línea permanecerá dentro de los 30° desde la posición vertical, lo que minimizará la distancia de bloqueo. Si existen otros peligros, es posible que haya que tomar mayores precauciones."};
	
	public string year;
	
	/// <summary>
	/// Short headline set alongside the lanyard warnings; both calculations clear it before running
	/// their checks.
	/// </summary>
	public string bigwarning = String.Empty;
	
	/// <summary>
	/// Protected, so code outside the class hierarchy cannot create an instance with new.
	/// </summary>
	protected Global() {}

	/// <summary>
	/// Updates the field and persists the value under the PlayerPrefs key "srlstep"; SetLanyardStep
	/// does the same under "lanyardstep".
	/// </summary>
	public void SetSRLStep(int step) {
		srlstep = step;
		PlayerPrefs.SetInt("srlstep", step);
	}
	
	public void SetLanyardStep(int step) {
		lanyardstep = step;
		PlayerPrefs.SetInt("lanyardstep", step);
	}
	
	/// <summary>
	/// Maps a slider fraction to a length in feet between low and high. The result always comes
	/// back in feet, snapped to whole feet in region 0 and to a tenth of a metre elsewhere.
	/// </summary>
	public double LowHighInt(float low, float high, double height) {
		// Mathf.Lerp clamps the fraction to 0..1, so values outside that range pin to low or high.
		double r = Mathf.Lerp(low, high, (float)height);
		if (region == 0) {
			// Math.Round(double, 0) rounds halves to even, so 10.5 becomes 10.
			r = Math.Round(r, 0);
		}
		else {
			// Interpolates in metres, rounds to 0.1 m and converts back to feet. Example: low 6,
			// high 16 and fraction 0.5 give 3.3528 m, which rounds to 3.4 and is returned as about
			// 11.155 ft.
			double r1 = Mathf.Lerp(low * (float)fttom, high * (float)fttom, (float)height);
			r1 = Math.Round(r1, 1);
			r = r1 / fttom; 
		}
		
		return r;
	}
	
	
	
	/// <summary>
	/// Caps the mapped height at the fallclearance value stored by the last CalculateLanyard or
	/// CalculateSRL call, not at the value this calculation is about to produce.
	/// </summary>
	public double LanyardSliderHeight(double height) {
		double a = LowHighInt( LanyardLowHeight, LanyardHighHeight, height);
		if (a > fallclearance) {
			a = fallclearance;
		}

		return a;
	}
	
	public double SRLSliderHeight(double height) {
		
		return LowHighInt( SRLLowHeight, SRLHighHeight, height);
	}
	
	public double LanyardSliderLength(double length) {
		return LowHighInt( LanyardLowLength, LanyardHighLength, length);
		
	}
	
	
	/// <summary>
	/// The lower bound is the static RadiusLowLength, a float field with no initializer, so it
	/// starts at 0.
	/// </summary>
	public double SRLSliderRadius(double length) {
		return LowHighInt( RadiusLowLength, RadiusHighLength, length);
		
	}

	/// <summary>
	/// Formats feet for slider labels: whole feet in region 0, otherwise metres with one decimal.
	/// </summary>
	public string SliderLabelValue(double v) {	
		string r = "";
		if (region == 0) {
			r = v.ToString("0") + " ft";	
		}
		else {
			// Converts to metres; ToString uses the current culture before the separator swap
			// below.
			v *= fttom;
			r = v.ToString("0.0") +" m";
			
			// For regions 2 and 3 the three replacements swap '.' and ',', using ':' as a
			// temporary, so "3.4 m" becomes "3,4 m".
			if (region > 1) {
				r = r.Replace(".",":");
				r = r.Replace(",",".");
				r = r.Replace(":",",");
			}
		}
		
		return r;
	}
	
	/// <summary>
	/// Same as SliderLabelValue but keeps one decimal in feet too; used for swing fall and the SRL
	/// clearance value.
	/// </summary>
	public string SliderLabelValue1(double v) {	
		string r = "";
		if (region == 0) {
			r = v.ToString("0.0") + " ft";	
		}
		else {
			v *= fttom;
			r = v.ToString("0.0") +" m";
			if (region > 1) {
				r = r.Replace(".",":");
				r = r.Replace(",",".");
				r = r.Replace(":",",");
			}
		}
		
		return r;
	}
	
	/// <summary>
	/// Formats a length for inline warning sentences: region 0 gives an adjective form such as
	/// "6-foot", and the other regions give metres with one decimal.
	/// </summary>
	public string WarningValue(double v) {	
		string r = "";
		if (region == 0) {
			r = v.ToString("0") + "-foot";	
		}
		else {
			v *= fttom;
			r = v.ToString("0.0") +" m";
			if (region > 1) {
				r = r.Replace(".",":");
				r = r.Replace(",",".");
				r = r.Replace(":",",");
			}
		}
		
		return r;
	}
	

	 
	public void switchscreen(int s) {
		
		screen = s;
		// s must be a valid index into both screens and the rows of screennames.
		for (int i = 0; i < screens.Length; i++) {
			if (i == s ) {
				screens[i].SetActive(true);
			}
			else {
				screens[i].SetActive(false);
			}
		}
		
		// Screen 4, the calculator, hides the collage background; every other screen shows it.
		if (s == 4) {
			collagebackground.SetActive(false);
			
		}
		else {
			collagebackground.SetActive(true);
		}
		
		
		if (s == 4) {
			// The calculator screen is reported by calculation type, and the other screens by
			// their English name in column 0.
			GoogleAnalytics.Client.SendScreenHit(calctypelabel[calctype]); 
		}
		else {
			GoogleAnalytics.Client.SendScreenHit(screennames[s,0]); 
		}
		
		
		
	}
	
	/// <summary>
	/// Selects lanyard (0) or SRL (1). It persists calctype under "calctype", shows the matching
	/// subscreen, then calls Reset so the new mode starts with no fall in progress.
	/// </summary>
	public void switchsubscreen(int s) {
		
		calctype = s;
		PlayerPrefs.SetInt("calctype", calctype);
		
		for (int i = 0; i < subscreens.Length; i++) {
			if (i == s ) {
				subscreens[i].SetActive(true);
			}
			else {
				subscreens[i].SetActive(false);
			}
		}
		
		Reset();
				
	}
	
	
	/// <summary>
	/// Chooses units by the metric flag rather than by region. In feet, dec picks one or zero
	/// decimals; metres always get one. The N formats add group separators from the current
	/// culture.
	/// </summary>
	public string feetormeters(double v, bool dec = true) {
		string r = string.Empty;
		if (metric == 0) {
			
			if (dec == true)r = String.Format("{0:N1}", v)+" ft.";
			else r = String.Format("{0:N0}", v)+" ft.";
		}
		else {
			// Converts to metres first, then regions 2 and 3 swap the separators, so "1,234.5 m"
			// reads "1.234,5 m".
			string mm = String.Format("{0:N1}", v*fttom)+" m";
			if (region > 1) {
				mm = mm.Replace(".",":");
				mm = mm.Replace(",",".");
				mm = mm.Replace(":",",");
			}
			
			r = mm;
		}
		
		
		return r;
	}
	
	/// <summary>
	/// Same pattern for inches; metric multiplies by 2.54. Example: 42 in gives "106.7 cm", which
	/// regions 2 and 3 show as "106,7 cm".
	/// </summary>
	public string inchesorcm(double v) {
		string r = string.Empty;
		if (metric == 0) {
			r = String.Format("{0:N1}", v)+" in.";
		}
		else {
			
			string mm = String.Format("{0:N1}", v*intocm)+" cm";
			if (region > 1) {
				mm = mm.Replace(".",":");
				mm = mm.Replace(",",".");
				mm = mm.Replace(":",",");
			}
			
			r = mm;
		}
		
		return r;
	}
	
	
	
	/// <summary>
	/// Computes SRL swing fall and fall clearance from connection height c and work radius d in
	/// feet, collects the warnings that apply and sets recommended. Only when calctype is 1 does it
	/// rewrite the shared labels and warning box, but it always updates the SRL clearance box.
	/// </summary>
	public void CalculateSRL() {
		
		// A negative worktype means none is chosen; valid values are 0 to 2, matching the
		// three-entry work-type tables.
		if (worktype < 0) return;

		// Fixed 3 ft safety factor, added to every SRL clearance and shown as the second result
		// row.
		float bottomofboot = 3f;
		double dring = worktypedring[worktype];
		double adjustment = worktypeadustment[worktype];
		double c =  SRLSliderHeight(srlheight);
		double d = SRLSliderRadius(srlradius);
		
		
		
		double linelengthangle;
		
		// When the radius exceeds the vertical run from anchor to D-ring, the angle is fixed at
		// atan(1), which is 45 degrees. That is above deg30, so this case always raises the
		// line-angle warning.
		if (d > (c - dring)) {
			linelengthangle = Mathf.Atan(1);
		}
		else {
			// Otherwise the angle from vertical is atan(radius / vertical run). Example: c 15,
			// standing D-ring 5 and d 6 give atan(0.6), about 0.540 rad, just over deg30.
			linelengthangle = Mathf.Atan( (float)d/((float)c - (float)dring));
		}

		
		
		// Line length is the hypotenuse of the radius and vertical run, and swing fall is how much
		// longer it is than the vertical. Same example: sqrt(36 + 100) is about 11.66, so swing
		// fall is about 1.66 ft.
		linelength = Mathf.Sqrt( Mathf.Pow((float)d,2) + Mathf.Pow((float)c - (float)dring,2));
		swingfall = linelength - (c - dring);
		
		// Clears the outputs shared with CalculateLanyard before the checks below set them again.
		bigwarning = String.Empty;
		
		recommended = true;
		string lines = string.Empty;
		
		// The three checks are independent; any that fires stores its message and clears
		// recommended.
		if (linelengthangle > deg30) {
			lines = srlwarn1[region];
			recommended = false;
		}
		
		string radius = string.Empty;
		if (d > 12) {
			radius = srlwarn2[region];
			recommended = false;
		}
		
		string height= string.Empty;
		// The minimum connection height is D-ring plus 5 ft, less the work-type adjustment: 10 ft
		// standing, 5 ft leaning/kneeling, 1.5 ft belly.
		if (c < (dring+5)-adjustment) {
			height = srlwarn3[region];
			recommended = false;
		}
		
		double fad = srlfadvalues[srlfad];
		// Converts the fall arrest distance from inches to feet. Continuing the example: 1.66 +
		// 24/12 + 3 + 0 is about 6.66 ft, shown as "6.7 ft".
		fallclearance = swingfall + fad/12 + bottomofboot+adjustment;
		
		// Only SRL mode writes the shared labels and warning box, so in lanyard mode they are left
		// to CalculateLanyard.
		if (calctype == 1) {
			if (falling == true) {
				label1.text = swingfalllabel[region];
				value1.text = SliderLabelValue1(swingfall);
				
				label2.text = safetyfactorlabel[region];
				value2.text = SliderLabelValue(bottomofboot);
				
				
				string output = string.Empty;
				
				// Messages are joined with blank lines in the order angle, radius, height.
				if (lines != string.Empty) {
					output += lines	;
				}
				if (radius != string.Empty) {
					if (output != string.Empty) output += "\n\n";
					output += radius	;
					
				}
				if (height != string.Empty) {
					if (output != string.Empty) output += "\n\n";
					output += height	;
					
				}
				
				// Reached only when no warning fired, so output is still empty and the general
				// recommendation stands alone.
				if (recommended == true) {
					output += srlwarn0[region];
				}
				
				if (recommended == true) {
					warningtitle.text = pleasenotelabel[region];
					warningtitle.color = millergreen;
					warningboxoutline.effectColor = millergreen;
					warningicon.SetActive(false);
					circleicon.SetActive(true);
					circleiconcolor.color = millergreen;
				}
				else {
					warningtitle.text = warninglabel[region];
					warningtitle.color = millerred;
					warningboxoutline.effectColor = millerred;
					warningicon.SetActive(true);
					circleicon.SetActive(false);
				}

				warning.text = output;
				
			}
			else {
				// Before a fall, the result rows are blanked and a blue note shows the SRL usage
				// advice.
				label1.text = string.Empty;
				value1.text = string.Empty;
				
				label2.text = string.Empty;
				value2.text = string.Empty;

				warningtitle.text = pleasenotelabel[region];
				warningtitle.color = millerblue;				
				warningboxoutline.effectColor = millerblue;
				warningicon.SetActive(false);
				circleicon.SetActive(true);
				circleiconcolor.color = millerblue;
				warning.text = srlnotfallingwarning[region];
			}
			
		}
		
		
		// The box shows only while falling; with the recommended-only toggle on, it also requires
		// recommended. This runs whatever calctype is.
		srlfallclearancebox.SetActive((falling == true) && 
			(
				(srlreco.isOn == false) ||
				(srlreco.isOn == true && recommended == true)
			)
		);
		
		// The value text and its colour are updated even while the box is hidden.
		srlfallclearancevalue.text = SliderLabelValue1(fallclearance);
		
		if (recommended == true) {
			srlfallclearancevalue.color = millergreen;
			srlfallclearanceboxoutline.effectColor = millergreen;
		}
		else {
			srlfallclearancevalue.color = millerred;
			srlfallclearanceboxoutline.effectColor = millerred;
		}
		
		
		
	}
	
	/// <summary>
	/// Computes lanyard fall clearance and chooses between the too-short, free-fall and recommended
	/// messages. Unlike CalculateSRL, it uses fixed D-ring and boot heights and ignores worktype.
	/// </summary>
	public void CalculateLanyard() {
		float bootheight = 3;
		float dringheight = 5;
		
		
		string output= string.Empty;
		bigwarning = String.Empty;
		
		recommended = true;
		
		// The height is capped inside LanyardSliderHeight by the fallclearance stored before this
		// call; the new value is computed further down.
		double height = LanyardSliderHeight(lanyardheight);
		double length = LanyardSliderLength(lanyardlength);
      
		
		
		// A connection height more than 5 ft above the lanyard length is flagged as too short, the
		// reach that the drawing uses (D-ring at 5 ft). Example: a 6 ft lanyard allows up to 11 ft.
		if (height >  length + dringheight) {
			recommended = false;
			// Each case builds the same sentence in its own language; WarningValue gives the
			// "6-foot" style in region 0 and metres in the other regions.
			switch (region) {
			case 0:
					output += "A ";
				
				output += WarningValue(length);
				
	
					
					output += " Lanyard is too short for a ";
				output += WarningValue(height);
					output += " Connection Height.";
				
				bigwarning = "Lanyard is too short.";
				
				
				break;	
			case 1:
				output += "A ";
				
				output += WarningValue(length);
				
				
				
				output += " Lanyard is too short for a ";
				output += WarningValue(height);
				output += " Connection Height.";
				
				bigwarning = "Lanyard is too short.";
				
				break;	
			case 2:
				
				output += "Une longe de ";
				
				output += WarningValue(length);
				
				
				output += " est trop courte pour une hauteur de raccordement de ";
				output += WarningValue(height);
				output += " .";
				
				bigwarning = "La longe est trop courte.";
				
				break;	
			case 3:
				
				output += "Un Elemento de Amarre Anticaídas de ";
				
				output += WarningValue(length);
				
				
				output += " es demasiado corta para una altura de conexión de ";
				output += WarningValue(height);
				output += " .";
			
				bigwarning = "La Elemento de Amarre Anticaídas es demasiado corta.";
				
				break;	
			}
		}

		string freefall = string.Empty;
		
		// Free fall is how far the lanyard length plus D-ring height reaches below the connection
		// point; for example, length 12 and height 10 give 17 − 10 = 7 ft, over the 6 ft limit.
		// This test and the too-short test cannot both fire, since one needs height above length +
		// 5 and the other height below length − 1.
		if ((length+dringheight)-height > 6) {
			recommended = false;
			
			switch (region) {
			case 0:
				freefall += "Free fall distance is greater than 6-feet. Decrease lanyard length or increase connection height, if possible.";
				bigwarning = "Free fall distance is greater than 6-feet.";
				
				break;	
			case 1:
				freefall += "Free fall distance is greater than 6-feet. Decrease lanyard length or increase connection height, if possible.";
				bigwarning = "Free fall distance is greater than 6-feet.";
				
				break;	
			case 2:
				freefall += "La distance en chute libre est supérieure à 1,8 m. Si possible, diminuez la longueur de la longe ou augmentez la hauteur de raccordement.";
				bigwarning = "La distance en chute libre est supérieure à 1,8 m.";
				
				break;	
			case 3:
				freefall += "La distancia de caída libre será mayor de 1,8 m (6 ft). Disminuya la Longitud del Amarre Anticaídas o aumente la Altura de Conexión.";
				bigwarning = "La distancia de caída libre será mayor de 1,8 m (6 ft).";
				
				break;	
			}
		}
		
		
		// lanyardfad selects 42 or 48 inches.
		double fadvalue = lanyardfadvalues[lanyardfad];
		
		
		//Fall Clearance = Lanyard Length + Total Lanyard Elongation/Max Fall Arrest Distance
		// + Adjustment for Dring height 5’ + Foot and lanyard length 3’
		fallclearance = length + fadvalue/12 + dringheight+bootheight;
		
		
		// Only lanyard mode writes the shared labels and warning box.
		if (calctype == 0) {
			if (falling == true) {
				
				
				label1.text = dringheightlabel[region];
				value1.text = SliderLabelValue(dringheight);
				
				label2.text = safetyfactorlabel[region];
				value2.text = SliderLabelValue(bootheight);
				
				
				
				string finaloutput = string.Empty;
				// The too-short message takes precedence and keeps the PLEASE NOTE title, though
				// the colours below turn red; the free-fall case uses the WARNING title.
				if (output != string.Empty) {
					finaloutput = output;
					recommended = false;
					warningtitle.text = pleasenotelabel[region];
				}
				else
				if (freefall != string.Empty) {
					
					finaloutput = freefall;
					recommended = false;
					warningtitle.text = warninglabel[region];
				}
				
				// With no message, finaloutput is empty and the general recommendation becomes the
				// whole text.
				if (recommended == true) {
					finaloutput += lanyardwarn2[region];
					warningtitle.text = pleasenotelabel[region];
					warningtitle.color = millergreen;
					warningboxoutline.effectColor = millergreen;
					warningicon.SetActive(false);
					circleicon.SetActive(true);
					circleiconcolor.color = millergreen;
				}
				else {
					warningtitle.color = millerred;
					warningboxoutline.effectColor = millerred;
					warningicon.SetActive(true);
					circleicon.SetActive(false);
				}
				
				
				warning.text = finaloutput;



				
			}
			else {
				label1.text = string.Empty;
				value1.text = string.Empty;
				
				label2.text = string.Empty;
				value2.text = string.Empty;
			
				
				
				warningtitle.text = pleasenotelabel[region];
				warningtitle.color = millerblue;
				warningboxoutline.effectColor = millerblue;
				warningicon.SetActive(false);
				circleicon.SetActive(true);
				circleiconcolor.color = millerblue;
				
				warning.text = notfallingwarning[region];
				
				
			
			}
			
		}
		
		// Same visibility rule as the SRL box: shown only while falling, and if the
		// recommended-only toggle is on, only when recommended.
		fallclearancebox.SetActive((falling == true) && 
			(
				(lanyardreco.isOn == false) ||
					(lanyardreco.isOn == true && recommended == true)
				)
			);
		
		// Shows whole feet in region 0 through SliderLabelValue, whereas the SRL value keeps one
		// decimal.
		fallclearancevalue.text = SliderLabelValue(fallclearance);
		
		if (recommended == true) {
			fallclearancevalue.color = millergreen;
			fallclearanceboxoutline.effectColor = millergreen;
		}
		else {
			fallclearancevalue.color = millerred;
			fallclearanceboxoutline.effectColor = millerred;
		}
		
		
		
	}
	
	
	
	/// <summary>
	/// Returns true when the stored acceptance time is more than 30 minutes ago. A missing
	/// key falls back to a fixed early date, so it returns true. Convert.ToDateTime parses with the
	/// current culture, so the stored string must be in a format that culture reads.
	/// </summary>
	public bool RecentLegal() {
		
		string recentlegal =  PlayerPrefs.GetString("previouslegal");
		
		if (recentlegal == String.Empty) {
			recentlegal = "2014-01-01";
		}
		
		// Convert.ToDateTime throws a FormatException for a string it cannot parse.
		DateTime recent = Convert.ToDateTime(recentlegal);

		return (DateTime.Now.AddMinutes(-30).CompareTo(recent) > 0);
	}
	
	/// <summary>
	/// Stops the fall and uses BroadcastMessage to run reset handlers on the man and rope objects
	/// and their children. ResetLanyard is sent to the man object whichever calctype is set.
	/// </summary>
	public void Reset() {
		
		falling = false;
		
		
		if ( calctype == 0) {
			man.BroadcastMessage("ResetLanyard");
		}
		else {
			man.BroadcastMessage("ResetLanyard");
		}
		rope.BroadcastMessage("ResetRope");

	
	}
	
	
	/// <summary>
	/// Lower end of the work-radius slider used by SRLSliderRadius; it has no initializer, so it is
	/// 0 until something assigns it.
	/// </summary>
	public static  float RadiusLowLength;
	

	
}
