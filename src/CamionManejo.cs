using UnityEngine;

[System.Serializable]
public class CamionManejo : MonoBehaviour
{
public TextMesh pano;

public LevelManager levelManager;

public Transform CenterOfMass;
public kontrolmobile volante;
public PedalAcelerador pedalAcelerador;
public PedalFreno pedalFreno;
public PalancaCambios palancaCambios;
public WheelCollider FrontLeftWheel;
public WheelCollider FrontRightWheel;
public WheelCollider backLeftWheel;
public WheelCollider backRightWheel;

public AudioClip CrashSound;

public float[] GearRatio;
public int CurrentGear = 0;
public int MaxSpeedFwd = 6;
public int MaxSpeedRev = 3;
public float EngineTorque = 400;
public float MaxEngineRPM = 3000;
public float MinEngineRPM = 1000;
public float BrakeTorque = 1000;

private float EngineRPM;

//variable para manejo con trailer con seat belt
public bool AttachedTrailer;
public GUIText GUITask;

public void Start()
{
// This moves the centre of mass to a marker Transform. Without it, Unity works the centre out from
// the colliders.
rigidbody.centerOfMass = CenterOfMass.localPosition;
}

public void FixedUpdate()
{
//Calculo de RPM del motor, promedio de ruedas tracción x transmisión
EngineRPM = ((FrontLeftWheel.rpm +FrontRightWheel.rpm)/2) * GearRatio[CurrentGear];
// Cambio de marcha.
ShiftGears();
// Seteo de pitch del audio del vehículo en función de las RPM del motor
audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
//limitación audio pitch
if(audio.pitch > 2)
audio.pitch = 2;
// Aplicación de torque hacia adelante
if(palancaCambios.palancaReversa == false)
{
// torque aplicado x acelerador x relación engranaje
//(si relación engranaje es alta, mas rpm del motor y va mas rapido)
backLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) *pedalAcelerador.forward;
backRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) *pedalAcelerador.forward;
FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * pedalAcelerador.forward;
FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * pedalAcelerador.forward;

// Limitacion Velocidad hacia adelante
if(rigidbody.velocity.magnitude > MaxSpeedFwd)
{
backRightWheel.motorTorque = 0;
backLeftWheel.motorTorque = 0;
FrontLeftWheel.motorTorque = 0;
FrontRightWheel.motorTorque = 0;
}
}

// Reversa
if(palancaCambios.palancaReversa == true)
{
// Aplicación torque en reversa
backLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * pedalAcelerador.forward*-1;
backRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * pedalAcelerador.forward*-1;
FrontLeftWheel.motorTorque = 0;
FrontRightWheel.motorTorque = 0;


// Limitacion Velocidad en reversa
if(rigidbody.velocity.magnitude > MaxSpeedRev)
{
backRightWheel.motorTorque = 0;
backLeftWheel.motorTorque = 0;
}
}
// Control Frenado (hacia adelante y reversa)
FrontLeftWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
FrontRightWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
backLeftWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
backRightWheel.brakeTorque = BrakeTorque * pedalFreno.brake;

// Comportamiento inercial, cuando no hay torque en el motor, ni acelerador, ni freno, la velocidad comienza a bajar.
    if(pedalAcelerador.forward ==  0 && pedalFreno.brake ==  0 )
        {
            backLeftWheel.brakeTorque = 25;
            backRightWheel.brakeTorque = 25;
        }

// Control del Angulo de giro de las ruedas
FrontLeftWheel.steerAngle = (-volante.angle) / 16;
FrontRightWheel.steerAngle = (-volante.angle) / 16;



// Impedir movimeinton en gameover
    if(LevelManager.gameEnded)
    {
        backLeftWheel.brakeTorque = BrakeTorque;
            backRightWheel.brakeTorque = BrakeTorque;
        FrontLeftWheel.brakeTorque = BrakeTorque;
        FrontRightWheel.brakeTorque = BrakeTorque;
    }
}
public void ShiftGears() {
// Condicional para cambio de marcha
    if ( EngineRPM >= MaxEngineRPM ) {
        int AppropriateGear = CurrentGear;
            
        for ( int i = 0; i < GearRatio.Length; i ++ ) {
            if ( FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM ) {
                AppropriateGear = i;
                break;
            }
        }
        
        CurrentGear = AppropriateGear;
    }
    
    // On a downshift, the highest gear that keeps RPM above the minimum is chosen. Both checks use
    // only the front-left wheel, not the mean.
    if ( EngineRPM <= MinEngineRPM ) {
        int AppropriateGear = CurrentGear;
        
        for ( int j = GearRatio.Length-1; j >= 0; j -- ) {
            if ( FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM  ) {
                AppropriateGear = j;
                break;
            }
        
        }
        
        CurrentGear = AppropriateGear;
    }
}


public void OnTriggerStay(Collider other) {
    
    if(other.name == "WinPoint")
    {
        //Check if we are stationary
        if(rigidbody.velocity.magnitude < 0.09f  && !LevelManager.gameEnded)
            //trigger win
            if(LevelManager.requireTrailerToWin)
            {
                //Check to see if we have attached the trail or not
                if(AttachedTrailer){
                    levelManager.Win();
                }else{
                    // Only the codes "eng", "tr", "ru" and "alman" show a message. Any other
                    // value, or no stored language, leaves the text as it was.
                    string dil = PlayerPrefs.GetString("dil");
                    if(dil == "eng"){GUITask.text = "Task: Attach the trailer";}
                    else if(dil == "tr"){GUITask.text = "Gorev: Romork'u baglamak";}
                    else if(dil == "ru"){GUITask.text = "Задача: Прикрепите трейлер";}
                    else if(dil == "alman"){GUITask.text = "Aufgabe: Bringen Sie den Trailer";}
                }
            }else{
                levelManager.Win();
            }
    }
}

public void OnCollisionEnter(Collision collision)
{
    // Colliders with these exact names, including the trailer "Acoplado", are ignored. Hitting
    // anything else ends the game once. With an unknown language the crash sound plays but
    // GameOver is not called.
    if(collision.collider.name != "agac" && collision.collider.name != "house" && collision.collider.name != "Ground" && collision.collider.name != "Terrain" && collision.collider.name != "yuk" && collision.collider.name != "Acoplado" && !LevelManager.gameEnded)
    {
	audio.PlayOneShot(CrashSound);
        
                string dil = PlayerPrefs.GetString("dil");
                    if(dil == "eng"){levelManager.GameOver("Oh no !! You have crashed !!");}
                    else if(dil == "tr"){levelManager.GameOver("Carptin !!");}
                    else if(dil == "ru"){levelManager.GameOver("Зразбившийся");}
                    else if(dil == "alman"){levelManager.GameOver("Crashed !!");}
        
        
    }
}
}
