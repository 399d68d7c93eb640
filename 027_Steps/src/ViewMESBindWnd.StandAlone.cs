namespace Steps
{
}
