namespace Lanvadex
{
}
