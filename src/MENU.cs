/// <summary>
/// Names ten menu and message screens with explicit values zero through nine, in order.
/// </summary>
public enum MENU
	{
	mainMenu = 0,
	playMenu = 1,
	achieveMenu = 2,
	scoreMenu = 3,
	optionMenu = 4,
	instrucMenu1 = 5,
	instrucMenu2 = 6,
	instrucMenu3 = 7,
	firstGameMsg = 8,
	requestMenu = 9
}
