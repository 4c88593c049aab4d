namespace TC100
{
}
