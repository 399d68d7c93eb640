// The API managers call SimFile by its bare name: it is 027's Steps.SimFile (the step's SIM-file
// check), named here for the whole assembly.
global using SimFile = Steps.SimFile;
