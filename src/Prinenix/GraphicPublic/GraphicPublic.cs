namespace Prinenix.GraphicPublic
{
}
