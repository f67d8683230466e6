/// <summary>
/// Draws an animated model of the Sun and eight planets in the graphics window and shows a text
/// description of any body whose legend row is clicked. _Main fills parallel arrays indexed 0 (Sun)
/// to 8 with size, orbit radius, color, period, name and text. It then draws the orbits, 100 random
/// stars, the bodies and a left-hand legend, and starts a 100 ms timer. On each tick anima advances
/// every planet's angle by an amount inversely proportional to its period and glides its shape to
/// the new point. md turns a click into either a description dialog or a speed change in 1..10. All
/// state lives in shared static fields, so velsim written by md is read by anima, and i is reused
/// as the loop counter by _Main and anima alike.
/// </summary>
internal sealed class _SmallBasicProgram
{
  /// <summary>
  /// Mouse X of the latest click, read in md to decide whether it hit the legend column (10..150)
  /// or the speed label (right-most 100 pixels).
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive x;

  /// <summary>
  /// Horizontal centre of the window; every orbit and the Sun are centred on it.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive orix;

  /// <summary>
  /// Vertical centre, raised by 10 pixels; every size and orbit radius is a fraction of this value,
  /// so the whole model scales with window height.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive oriy;

  /// <summary>
  /// Width divided by height, used to stretch each orbit horizontally into an ellipse; for a
  /// 1280x720 window it is about 1.78.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive relasp;

  /// <summary>
  /// Diameters in pixels indexed 0..8, with 0 as the Sun; used both for the orbiting shapes and for
  /// the legend copies.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive diamplaneta;

  /// <summary>
  /// Vertical orbit radius per body; the horizontal radius is this times relasp. Index 0 is 0, so
  /// the Sun stays centred.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive orbplaneta;

  private static Microsoft.SmallBasic.Library.Primitive colorplaneta;

  /// <summary>
  /// Orbital period per body, in days given Earth's 365; anima divides by it, which is why its loop
  /// skips index 0, where the value is 0.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive periodoplaneta;

  private static Microsoft.SmallBasic.Library.Primitive nombreplaneta;

  /// <summary>
  /// Description texts indexed 0..8, shown by md in a message box titled with the matching
  /// nombreplaneta entry.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive infoplaneta;

  /// <summary>
  /// Shared counter: the setup loops in _Main, the star pick and the planet loop in anima all
  /// overwrite it, and none depends on its earlier value.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive i;

  /// <summary>
  /// Orbit ellipse shapes, indexed 1..8.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive oplan;

  /// <summary>
  /// Star top-left X positions indexed 1..100; anima overwrites one entry at random when it
  /// relocates that star.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive starx;

  private static Microsoft.SmallBasic.Library.Primitive stary;

  /// <summary>
  /// Star shapes, indexed 1..100 like starx and stary.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive star;

  /// <summary>
  /// Current angle of each planet in degrees, kept in 0..360 by anima. It starts at 270, which with
  /// a downward screen Y axis puts each planet straight above the Sun.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive anguloplaneta;

  /// <summary>
  /// Top-left corner of each orbiting shape, not its centre: it is the centre minus half the
  /// diameter.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive planetax;

  private static Microsoft.SmallBasic.Library.Primitive planetay;

  /// <summary>
  /// Ring drawn around the orbiting Saturn; anima glides it with the planet using the same offsets
  /// that _Main uses to place it.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive anillo;

  /// <summary>
  /// Second ring, drawn around Saturn's legend circle; it never moves after setup.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive anillol;

  /// <summary>
  /// Orbiting body shapes, indexed 0..8.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive planeta;

  /// <summary>
  /// Legend circles drawn in the left column, one per row, indexed 0..8.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive lplaneta;

  /// <summary>
  /// Legend name labels; md's hit test matches their 50-pixel rows.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive tplaneta;

  private static Microsoft.SmallBasic.Library.Primitive tins;

  /// <summary>
  /// Speed label in the top-right corner; its band (y 20..35, x &gt;= width-100) is the click
  /// target md uses for changing speed.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive tvel;

  /// <summary>
  /// Degrees-to-radians factor, 2π/360 ≈ 0.01745, applied before Math.Cos and Math.Sin.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive gradtorad;

  /// <summary>
  /// Simulation speed multiplier, starting at 1. md cycles it 1..10, and anima multiplies each
  /// planet's step by it.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive velsim;

  /// <summary>
  /// Simulated days elapsed, accumulated from Earth's step in anima and shown floored in tdías.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive días;

  private static Microsoft.SmallBasic.Library.Primitive tdías;

  /// <summary>
  /// Tick counter used by anima to relocate one star only on every fifth tick.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive lcount;

  private static Microsoft.SmallBasic.Library.Primitive y;

  /// <summary>
  /// Legend row under the mouse, Floor(y / 50); y = 180 gives row 3, the Earth.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive iplan;

  /// <summary>
  /// Degrees a planet moves in one tick: velsim * 365 / period, so at speed 1 the Earth moves
  /// exactly 1 degree.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive paso;

  internal static void _Main()
  {
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    // Sizes the window from the desktop minus fixed margins and then centres the model in it, so
    // the model fills whatever screen it runs on.
    Microsoft.SmallBasic.Library.GraphicsWindow.Width = Microsoft.SmallBasic.Library.Desktop.Width - 14;
    Microsoft.SmallBasic.Library.GraphicsWindow.Height = Microsoft.SmallBasic.Library.Desktop.Height - 55;
    Microsoft.SmallBasic.Library.GraphicsWindow.Top = 0;
    Microsoft.SmallBasic.Library.GraphicsWindow.Left = 0;
    Microsoft.SmallBasic.Library.GraphicsWindow.Title = "Planetario de Juan Pérez 2ºA - CEX (Centro.Educativo.Ejemplo)";
    Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = "Black";
    // Clicks are handled by md, which can only run usefully once the arrays and legend below
    // exist.
    Microsoft.SmallBasic.Library.GraphicsWindow.MouseDown += new Microsoft.SmallBasic.Library.SmallBasicCallback(md);
    // The origin and aspect ratio are computed once from the window size and never updated, so
    // every later position depends on the window keeping this size.
    orix = Microsoft.SmallBasic.Library.GraphicsWindow.Width / 2;
    oriy = Microsoft.SmallBasic.Library.GraphicsWindow.Height / 2 - 10;
    // Both operands are Small Basic numbers, so this is a fractional ratio, not an integer
    // division.
    relasp = Microsoft.SmallBasic.Library.GraphicsWindow.Width / Microsoft.SmallBasic.Library.GraphicsWindow.Height;
    //Sol
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 3.5, diamplaneta, 0);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(0, orbplaneta, 0);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Yellow", colorplaneta, 0);
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(0, periodoplaneta, 0);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("El Sol", nombreplaneta, 0);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Nuestro sol es una estrella del tipo espectral G2V, denominada también enana amarilla A causa de su proximidad a la Tierra y como es una estrella típica, el Sol es un recurso extraordinario para el estudio de los fenómenos estelares. No se ha estudiado ninguna otra estrella con tanto detalle. a energía solar se crea en el interior del Sol denominado NUCLEO. Es aquí donde la temperatura (15.000.000° C) y la presión (340 mil veces la presión del aire en la Tierra al nivel del mar) son tan intensas que se llevan a cabo las reacciones nucleares. Éstas reacciones causan que cuatro átomos de hidrógeno se fusionen y formen una partícula alfa o núcleo de helio. La partícula alfa tiene cerca de 0.7 % menos masa que los cuatro protones. La diferencia en la masa es expulsada como energía y es llevada a la superficie del Sol, a través de un proceso conocido como convección, donde se liberan luz y calor. La energía generada en el centro del Sol tarda un millón de años para alcanzar la superficie solar. Cada segundo se convierten 700 millones de toneladas de hidrógeno en cenizas de helio, el núcleo solar esta compuesto de hidrógeno y helio en cantidades iguales y un 2% de otros elementos. En el proceso se liberan 5 millones de toneladas de energía pura; por lo cual, el Sol cada vez se vuelve más ligero.", infoplaneta, 0);
    //Mercurio
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 60, diamplaneta, 1);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 5.4, orbplaneta, 1);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("MediumOrchid", colorplaneta, 1);
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(88, periodoplaneta, 1);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Mercurio", nombreplaneta, 1);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Mercurio recibió este nombre de los romanos por el mensajero de pies alados de los dioses ya que parecía moverse más rápido que ningún otro planeta. Es el planeta más cercano al Sol, y el segundo más pequeño del Sistema Solar. Su diámetro es un 40% más pequeño que la Tierra y un 40% más grande que la Luna. Es incluso más pequeño que la luna de Júpiter, Ganimedes o la luna de Saturno, Titán. Se encuentra a una distancia aproximada del Sol de 58 millones de km, tiene un diámetro de 4.875 km, su volumen y su masa son semejantes a los de la Tierra y su densidad media es aproximadamente igual a la de la Tierra. Mercurio órbita alrededor del Sol cada 88 días (año del planeta). Los estudios de radar del planeta muestran que gira sobre su eje una vez cada 58,7 días o cada dos terceras partes de su periodo orbital; por tanto, gira una vez y media sobre su eje durante cada periodo orbital. Dado que su superficie es abrupta, porosa y de roca oscura.", infoplaneta, 1);
    //Venus
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 44, diamplaneta, 2);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 4.4, orbplaneta, 2);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Orange", colorplaneta, 2);
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(225, periodoplaneta, 2);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Venus", nombreplaneta, 2);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Venus,que recibe el nombre de la diosa romana del amor y la belleza, es el segundo planeta desde el Sol. Es el objeto más brillante del cielo, después del Sol y la Luna. A este planeta se le llama el lucero del alba cuando aparece por el Este al amanecer y el lucero de la tarde cuando está situado al Oeste al atardecer. En la antigüedad, al lucero de la tarde se le llamaba Hesperus y al lucero del alba Phosphorus o Lucifer. Debido a las distancias de las órbitas de Venus y la Tierra desde el Sol, Venus no es visible nunca más de tres horas antes del amanecer o tres horas después del ocaso. Los primeros astrónomos pensaron que Venus podría ser en realidad dos cuerpos separados. Observado a través de un telescopio, el planeta muestra fases como la Luna.", infoplaneta, 2);
    //Tierra
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 42, diamplaneta, 3);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 3.5, orbplaneta, 3);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("MediumSlateBlue", colorplaneta, 3);
    // Earth's 365-day period makes its paso equal velsim degrees per tick, which anima also turns
    // into the day counter at index 3.
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(365, periodoplaneta, 3);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Tierra", nombreplaneta, 3);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("La Tierra es el tercer planeta más cercano al Sol, a una distancia de alrededor de 150 millones de kilómetros y el quinto en cuanto a tamaño de los nueve planetas principales. Tiene un diámetro de 12.756 kilómetros, solamente unos cuantos kilómetros más grande que el diámetro de Venus. Nuestra atmósfera está compuesta de un 78 por ciento de nitrógeno, 21 por ciento de oxígeno y 1 por ciento de otros constituyentes. Es el único planeta conocido que tiene vida, aunque algunos de los otros planetas tienen atmósferas y contienen agua. La Tierra no es una esfera perfecta, sino que tiene forma de pera. Cálculos basados en las perturbaciones de las órbitas de los satélites artificiales revelan que la Tierra es una esfera imperfecta porque el ecuador se engrosa 21 km; el polo norte está dilatado 10 m y el polo sur está hundido unos 31 metros.", infoplaneta, 3);
    //Marte
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 50, diamplaneta, 4);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 2.92, orbplaneta, 4);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("OrangeRed", colorplaneta, 4);
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(687, periodoplaneta, 4);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Marte", nombreplaneta, 4);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Marte es el cuarto planeta desde el Sol y el séptimo en cuanto a masa. Suele recibir el nombre de Planeta Rojo. Las rocas, suelo y cielo tienen una tonalidad rojiza o rosacea ya que contiene altas cantidades de óxido de hierro, conocido también como Hematita. Este característico color rojo fue observado por los astrónomos a lo largo de la historia. Los romanos le dieron nombre en honor de su dios de la guerra. Otras civilizaciones tienen nombres similares. Los antiguos Egipcios lo llamaron Her Descher que significa el rojo. Marte tiene dos pequeños satélites con cráteres, Fobos y Deimos, que algunos astrónomos consideran que son asteroides capturados por el planeta muy al comienzo de su historia. Fobos mide unos 21 kms de diámetro y Deimos, sólo unos 12 kilómetros. Antes de la exploración espacial, Marte era considerado como el mejor candidato para albergar vida extraterrestre. Los astrónomos creyeron ver líneas rectas que atravesaban su superficie. Esto condujo a la creencia popular de que algún tipo de inteligencia había construido canales de irrigación", infoplaneta, 4);
    //Jupiter
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 8.75, diamplaneta, 5);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 2.19, orbplaneta, 5);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Olive", colorplaneta, 5);
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(4307, periodoplaneta, 5);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Júpiter", nombreplaneta, 5);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Júpiter es el quinto planeta desde el Sol, y el mayor del sistema solar. Recibió el nombre del rey de los dioses de la mitología romana. Júpiter es 1.400 veces más voluminoso que la Tierra (si estuviera vacío cabrían en su interior más de mil Tierras), pero su masa es sólo 318 veces la de nuestro planeta, esto se debe que es un plantea prácticamente gaseoso. La densidad media de Júpiter es como una cuarta parte de la densidad de la Tierra, lo que indica que este planeta gigante debe estar compuesto de gases más que de metales y rocas como la Tierra y otros planetas. Planeta Júpiter Da una vuelta alrededor del Sol cada 11,9 años terrestres a una distancia orbital media de 778 millones de kilómetros. El Planeta Tierra y Júpiter tienen períodos en los cuales se acercan y se alejan uno de otro ya que sus órbitas no son todos los años iguales. Este ciclo se produce cada 47 años. La distancia mínima entre ambos planetas es de 590 millones de kilómetros, la cual ocurre al momento de escribir estas líneas en julio de 2013, la distancia máxima entre ambos planetas cuando están en oposición es de 676 millones de kilómetros. Júpiter tiene un diámetro ecuatorial de 142.800 kilómetros y tarda 9,9 horas en dar una vuelta alrededor de su eje . Esta rápida rotación sumado a que se compone casi por completo de hidrógeno y helio produce un engrosamiento ecuatorial que se aprecia cuando se mira el planeta a través de un telescopio. La rotación no es uniforme y el mismo efecto se nota en el sol.", infoplaneta, 5);
    //Saturno
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 10, diamplaneta, 6);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 1.52, orbplaneta, 6);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Khaki", colorplaneta, 6);
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(10731, periodoplaneta, 6);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Saturno", nombreplaneta, 6);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Saturno es el sexto planeta desde el Sol y el segundo más grande del sistema solar con un diámetro ecuatorial de 119.300 kilómetros. Está claramente achatado en los polos, como resultado de la rápida rotación del planeta alrededor de su eje. Su día dura 10 horas, 39 minutos y tarda 29,5 años terrestres en completar su órbita alrededor del Sol. La peculiaridad más conocida de Saturno es la de estar rodeado de un sistema de anillos, descubierto en 1610 por Galileo utilizando uno de los primeros telescopios. Galileo no comprendió que los anillos estuvieran separados del cuerpo central del planeta, así que los describió como asas. Fue el astrónomo holandés Christiaan Huygens el primero en describirlos correctamente. En 1655, para no perder su derecho de prioridad mientras verificaba sus propuestas, Huygens escribió un anagrama que, cuando se ordenaba, formaba una sentencia latina cuya traducción dice así: Está circundado por un delgado anillo achatado, inclinado hacia la eclíptica y sin tocar en ningún punto al planeta. Los anillos, que se nombraron por el orden en que se descubrieron, se conocen como los anillos D, C, B, A, F, G y E. Hoy se sabe que contienen más de 100.000 pequeños anillos, todos ellos girando en torno al planeta. El viento sopla a grandes velocidades en Saturno. Cerca del ecuador, alcanza velocidades de 500 metros por segundo. El viento sopla principalmente hacia el este. Los vientos más fuertes se encuentran cerca del ecuador y su velocidad disminuye uniformemente a medida que nos alejamos de él. A latitudes por encima de los 35 grados, los vientos alternan su dirección de este a oeste según aumenta la latitud.", infoplaneta, 6);
    //Urano
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 17.5, diamplaneta, 7);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 1.25, orbplaneta, 7);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("SlateBlue", colorplaneta, 7);
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(30660, periodoplaneta, 7);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Urano", nombreplaneta, 7);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Urano es el séptimo planeta desde el Sol y es el tercero más grande del Sistema Solar. En comparación con la Tierra, Urano tiene una masa 14,5 veces mayor, un volumen 67 veces mayor y una gravedad 1,17 veces mayor. No obstante, el campo magnético de Urano sólo es una décima parte más fuerte que el de la Tierra. La densidad de Urano es aproximadamente 1,2 veces la del agua. Fue descubierto accidentalmente en 1781 por el astrónomo británico William Herschel y originariamente se le llamó Georgium Sidus (Estrella de Jorge) en honor a su mecenas real, Jorge III. Más tarde, durante un tiempo se le llamó Herschel en honor a su descubridor. El nombre Urano, que propuso por vez primera el astrónomo alemán Johann Elert Bode, se comenzó a utilizar a finales del siglo XIX. Tiene un diámetro ecuatorial de 51.800 kilómetros y su distancia media al Sol es de 2.870 millones de kilómetros. Completa su órbita alrededor del Sol cada 84,01 años terrestres, pero gira fuera de la órbita de Saturno y dentro de la órbita de Neptuno. La distancia mínima al sol (perihelio) es de 2.750 millones de kilómetros y la distancia máxima al sol es de 3.005 millones de kilómetros (Afelio). El día de Urano dura 17 horas y 14 minutos. El año de Urano (una vuelta completa al sol) tarda 84 años de La Tierra. Urano tiene 27 lunas. Las dos más grandes, Titania y Oberón, fueron descubiertas por William Herschel en 1787.", infoplaneta, 7);
    //Neptuno
    diamplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 23, diamplaneta, 8);
    orbplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy / 1.04, orbplaneta, 8);
    colorplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("DarkSlateBlue", colorplaneta, 8);
    periodoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(60115, periodoplaneta, 8);
    nombreplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Neptuno", nombreplaneta, 8);
    infoplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("Neptuno es el cuarto planeta en cuanto a tamaño y el octavo en cuanto a distancia al Sol. Siendo actualmente el último planeta del sistema solar ya que plutón fue degradado a la categoría de 'Planeta Enano'. Ggracias a la nueva categoría de plutón Neptuno ha adquirido gran importancia, ya que, todo cuerpo celeste mas allá de la órbita de este planeta se llama objeto transneptuniano o cuerpo celeste transneptuniano. La distancia media de Neptuno al Sol es de 4.500 millones de kilómetros. Cuando está cerca del sol se encuentra a unas 29 Unidades Astronómicas (Perihelio) y Cuando se aleja del sol se encuentra a 30.4 UA. Su diámetro ecuatorial es de aproximadamente 49.400 kilómetros, o sea, cerca de 3,8 veces el de la Tierra. Su volumen es aproximadamente 72 veces y su masa 17 veces la de la Tierra o 1,7 veces la del agua. Neptuno completa su órbita alrededor del Sol cada 165 años. Un día de Neptuno tiene 16 horas y 6,7 minutos.", infoplaneta, 8);
    // Visualiza todos los planetas en sus orbitas
    for (i = 8; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i >= 1); i -= 1)
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(colorplaneta, i);
      Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = 1;
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Black";
      // Width is twice the orbit radius stretched by relasp, height twice the radius; orbit 100
      // with relasp 1.78 gives a 356 x 200 ellipse.
      oplan = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Shapes.AddEllipse(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(orbplaneta, i) * relasp * 2, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(orbplaneta, i) * 2), oplan, i);
      // Moves the top-left corner back by both radii so the ellipse is centred on (orix, oriy),
      // matching the path anima computes.
      Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(oplan, i), orix - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(orbplaneta, i) * relasp, oriy - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(orbplaneta, i));
    }
    // pinta las estrellas y se guarda sus coordenadas en un array
    for (i = 1; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= 100); i += 1)
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "White";
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White";
      starx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber(Microsoft.SmallBasic.Library.GraphicsWindow.Width), starx, i);
      stary = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber(Microsoft.SmallBasic.Library.GraphicsWindow.Height), stary, i);
      // Width and height are drawn separately from 1..3, so a star can be a small oval rather than
      // a circle.
      star = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Shapes.AddEllipse(Microsoft.SmallBasic.Library.Math.GetRandomNumber(3), Microsoft.SmallBasic.Library.Math.GetRandomNumber(3)), star, i);
      Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(star, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(starx, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(stary, i));
    }
    // pinta los planetas en orbita y guarda sus coordenadas en un array
    for (i = 8; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i >= 0); i -= 1)
    {
      anguloplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(270, anguloplaneta, i);
      Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(colorplaneta, i);
      planetax = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(orix - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i) / 2, planetax, i);
      // Places the body's centre one orbit radius straight above (orix, oriy), which is where
      // angle 270 puts it in anima's formula, so the first tick has no jump.
      planetay = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(oriy - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i) / 2 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(orbplaneta, i), planetay, i);
      //si i=6 entonces es saturno y se le dibuja los anillos
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i == 6))
      {
        // Ring outline thickness scales with Saturn's size. This pen width is not reset, so it
        // also applies to every shape created after this point.
        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) / 6;
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Black";
        // The ring is 2d wide and 0.5d tall, where d is Saturn's diameter. Placing its top-left at
        // (x - 0.5d, y + 0.25d) puts its centre at the planet's centre (x + 0.5d, y + 0.5d). It is
        // created before the planet, so the planet covers the middle of the ring.
        anillo = Microsoft.SmallBasic.Library.Shapes.AddEllipse(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 2, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 0.5);
        Microsoft.SmallBasic.Library.Shapes.Move(anillo, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planetax, 6) - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 0.5, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planetay, 6) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 0.25);
        anillol = Microsoft.SmallBasic.Library.Shapes.AddEllipse(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 2, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 0.5);
        // Centres the legend ring on (40, 325), the centre of row 6, since the ring's left edge
        // sits at 40 - d and its top at 325 - 0.25d.
        Microsoft.SmallBasic.Library.Shapes.Move(anillol, 40 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6), 50 * i + 25 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 0.25);
      }
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(colorplaneta, i);
      // The body and its legend copy are separate shapes with the same size and color; only the
      // one in planeta is moved by anima.
      planeta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Shapes.AddEllipse(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i)), planeta, i);
      Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planeta, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planetax, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planetay, i));
      lplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Shapes.AddEllipse(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i)), lplaneta, i);
      tplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Shapes.AddText(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(nombreplaneta, i)), tplaneta, i);
      // Rows 1..8 centre their circle on (40, 50*i + 25) and put the name at x 90, so every row
      // lies inside the band md tests.
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i > 0))
      {
        Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(lplaneta, i), 40 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i) / 2, 50 * i + 25 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i) / 2);
        Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(tplaneta, i), 90, 50 * i + 17);
      }
      else
      {
        // The Sun's circle is offset by a full diameter left and half a diameter up, so only part
        // of it shows in the top-left corner; with d = 100 it starts at (-60, -50).
        Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(lplaneta, i), 40 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i), 50 * i - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i) / 2);
        // Puts the Sun's label at y = d/4 - 8, for example 17 when d = 100, which keeps it inside
        // row 0 (y 0..49) where md finds it.
        Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(tplaneta, i), 90, 50 * i + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i) / 4 - 8);
      }
    }
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White";
    // Instruction line placed 30 pixels above the window bottom.
    tins = Microsoft.SmallBasic.Library.Shapes.AddText("Pulsa sobre el nombre de un planeta para ver información del mismo, o sobre la velocidad de animación para cambiarla");
    Microsoft.SmallBasic.Library.Shapes.Move(tins, 20, Microsoft.SmallBasic.Library.GraphicsWindow.Height - 30);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "LightBlue";
    tvel = Microsoft.SmallBasic.Library.Shapes.AddText("Velocidad = 1");
    // The label's position must stay in step with the rectangle md tests, x >= width-100 and y
    // 20..35.
    Microsoft.SmallBasic.Library.Shapes.Move(tvel, Microsoft.SmallBasic.Library.GraphicsWindow.Width - 100, 20);
    gradtorad = Microsoft.SmallBasic.Library.Math.Pi * 2 / 360;
    velsim = 1;
    días = 0;
    Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "White";
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White";
    // Day counter shown just above the speed label, updated only from anima.
    tdías = Microsoft.SmallBasic.Library.Shapes.AddText("0 Días");
    Microsoft.SmallBasic.Library.Shapes.Move(tdías, Microsoft.SmallBasic.Library.GraphicsWindow.Width - 100, 5);
    // The 100 ms interval matches the 100 ms duration passed to Shapes.Animate in anima, so each
    // glide ends about when the next tick starts.
    Microsoft.SmallBasic.Library.Timer.Interval = 100;
    Microsoft.SmallBasic.Library.Timer.Resume();
    Microsoft.SmallBasic.Library.Timer.Tick += new Microsoft.SmallBasic.Library.SmallBasicCallback(anima);
    Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }

  internal static void md()
  {
    // Reads the click position that md's two hit tests below rely on.
    x = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
    y = Microsoft.SmallBasic.Library.GraphicsWindow.MouseY;
    // Each legend row is 50 pixels tall, so flooring y/50 gives the body index; any y from 150 to
    // 199 gives 3.
    iplan = Microsoft.SmallBasic.Library.Math.Floor(y / 50);
    // Rows past 8 or clicks outside x 10..150 are ignored, so only indices that exist in
    // infoplaneta reach GetArrayValue.
    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.op_And(x >= 10, x <= 150), iplan >= 0), iplan <= 8)))
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(infoplaneta, iplan), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(nombreplaneta, iplan));
    }
    // Independent of the first test, so both run on every click, each checking its own region.
    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_And(Microsoft.SmallBasic.Library.Primitive.op_And(x >= Microsoft.SmallBasic.Library.GraphicsWindow.Width - 100, y >= 20), y <= 35)))
    {
      // Speed steps 1, 2, ... 10 and then wraps back to 1, so a click at 10 gives 1.
      velsim = velsim + 1;
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(velsim > 10))
      {
        velsim = 1;
      }
      // The label is refreshed at once; anima picks up the new velsim on its next tick.
      Microsoft.SmallBasic.Library.Shapes.SetText(tvel, "Velocidad = " + velsim);
    }
  }

  internal static void anima()
  {
    // Counts ticks from 0 without limit; only its remainder mod 5 is used.
    lcount = lcount + 1;
    // True once every five ticks, about every 500 ms at the 100 ms interval set in _Main.
    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Math.Remainder(lcount, 5) == 0))
    {
      // mueve un poco las estrellas
      i = Microsoft.SmallBasic.Library.Math.GetRandomNumber(100);
      starx = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber(Microsoft.SmallBasic.Library.GraphicsWindow.Width), starx, i);
      stary = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.GetRandomNumber(Microsoft.SmallBasic.Library.GraphicsWindow.Height), stary, i);
      // The star jumps straight to a random spot with Move, not Animate, which gives a twinkling
      // effect.
      Microsoft.SmallBasic.Library.Shapes.Move(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(star, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(starx, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(stary, i));
    }
    // Starts at 1 so the Sun, whose period is 0, is never divided by.
    for (i = 1; Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i <= 8); i += 1)
    {
      // Inversely proportional to period: at velsim 1, Mercury moves 365/88 ≈ 4.15 degrees per
      // tick and Neptune 365/60115 ≈ 0.006.
      paso = velsim * 365 / Microsoft.SmallBasic.Library.Primitive.GetArrayValue(periodoplaneta, i);
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i == 3))
      {
        // Converts Earth's step into days: at velsim 1, paso/360*365 ≈ 1.014 days per tick, so one
        // full orbit of 360 ticks adds 365 days. Floor keeps the label to whole days.
        días = días + (paso / 360) * 365;
        Microsoft.SmallBasic.Library.Shapes.SetText(tdías, Microsoft.SmallBasic.Library.Math.Floor(días) + " Días");
      }
      // Subtracting moves each planet from the top of its orbit toward the left, that is
      // anticlockwise on screen, because screen Y grows downward.
      anguloplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(anguloplaneta, i) - paso, anguloplaneta, i);
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(anguloplaneta, i) > 360))
      {
        anguloplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(anguloplaneta, i) - 360, anguloplaneta, i);
      }
      // Wraps a negative angle back into range; 0.5 - 4.15 = -3.65 becomes 356.35. The check above
      // for values over 360 cannot fire while the angle only falls.
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(anguloplaneta, i) < 0))
      {
        anguloplaneta = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(360 + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(anguloplaneta, i), anguloplaneta, i);
      }
      // Scales cos by orbit radius and relasp to follow the same stretched ellipse drawn in _Main,
      // then subtracts half the diameter to get the top-left corner from the centre.
      planetax = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.Cos(gradtorad * Microsoft.SmallBasic.Library.Primitive.GetArrayValue(anguloplaneta, i)) * Microsoft.SmallBasic.Library.Primitive.GetArrayValue(orbplaneta, i) * relasp + orix - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i) / 2, planetax, i);
      // The Y coordinate uses the unstretched orbit radius, matching the orbit ellipse's height.
      planetay = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Math.Sin(gradtorad * Microsoft.SmallBasic.Library.Primitive.GetArrayValue(anguloplaneta, i)) * Microsoft.SmallBasic.Library.Primitive.GetArrayValue(orbplaneta, i) + oriy - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, i) / 2, planetay, i);
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(i == 6))
      {
        // Glides the ring to the same offsets used at setup, so it stays centred on Saturn while
        // both shapes move over the same 100 ms.
        Microsoft.SmallBasic.Library.Shapes.Animate(anillo, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planetax, 6) - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 0.5, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planetay, 6) + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(diamplaneta, 6) * 0.25, 100);
      }
      Microsoft.SmallBasic.Library.Shapes.Animate(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planeta, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planetax, i), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(planetay, i), 100);
    }
  }
}
